/*
 * Loops a sprite-sheet animation forever. It steps the material's texture offset through a
 * precomputed grid of frames, one frame per Update, and shows frame 0 already in Awake.
 */
using UnityEngine;

public class LuckyPointEffectScript : MonoBehaviour 
{
	private struct sTextureOffset
	{
		public float f_x,f_y;
	}
	private sTextureOffset[] m_sTextureOffset;
	public int m_iColSum,m_iRowSum;
	
	private int m_iCurrentIndex;
	void Awake()
	{
		float hOffset = 1.0f/m_iColSum;
		float wOffset = 1.0f/m_iRowSum;
		m_sTextureOffset = new sTextureOffset[m_iColSum * m_iRowSum];
		for(int i = 0;i < m_iColSum;i++)
		{
			for(int j = 0;j < m_iRowSum;j++)
			{
				m_sTextureOffset[i * m_iRowSum + j].f_x = j * wOffset;
				// Here rows are counted up from the bottom, so with m_iColSum 4, row i 2 gets y
				// 0.5.
				m_sTextureOffset[i * m_iRowSum + j].f_y = hOffset * i;
			}
		}
		m_iCurrentIndex = 0;
		this.gameObject.renderer.material.mainTextureOffset = new Vector2(m_sTextureOffset[m_iCurrentIndex].f_x,
																		  m_sTextureOffset[m_iCurrentIndex].f_y);
	}
	// Use this for initialization
	void Start () 
	{}
	
	// Update is called once per frame
	void Update () 
	{
		// An index past the end resets to 0 without setting an offset, so the last frame is held
		// for one extra update.
		if(m_iCurrentIndex < m_iColSum * m_iRowSum && m_iCurrentIndex >= 0)
		{
			this.gameObject.renderer.material.mainTextureOffset = new Vector2(m_sTextureOffset[m_iCurrentIndex].f_x,
																			  m_sTextureOffset[m_iCurrentIndex].f_y);
			m_iCurrentIndex++;
		}
		else
		{
			m_iCurrentIndex = 0;
		}
	}
}
