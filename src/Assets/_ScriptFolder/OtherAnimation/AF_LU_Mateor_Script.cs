/*
 * Plays a sprite-sheet animation by stepping the material's texture offset through a grid of
 * cells, then fades the shader's "_BlendSum" value from 1 to below 0, hides the object and resets
 * to the first cell. Awake builds the offset table and hides the object; Update drives playback
 * each frame while the object is active.
 */
using UnityEngine;

public class AF_LU_Mateor_Script : MonoBehaviour {
	/// <summary>
	/// s_TexOffset : struct is for the Mateor animation , each cel has different offset.
	/// </summary>
	struct s_TexOffset
	{
		public float x; 
		public float y;
	}
	private s_TexOffset[] m_sMateorTexSet;
	public int m_iMateorColNum;
	public int m_iMateorRowNum;
	private float m_BlendSum = 1.0f;
	public float m_fOffset = 0.1f;
	private bool m_isBeginBlend = false;
	private float m_foffsetDel ;
	private int m_iCurrentIndex = 0;

	void Awake()
	{
		// Cell k = i * RowNum + j. With RowNum 4 and ColNum 2, cell 5 gets x 0.25 and y 1 - 2 *
		// 0.5 = 0, so cells run left to right, then down from the top.
		m_sMateorTexSet =  new s_TexOffset[ m_iMateorRowNum * m_iMateorColNum];
		float tempoffsetX = 1.0f / m_iMateorRowNum ;
		float tempoffsetY = 1.0f / m_iMateorColNum ;
		
		for( int i = 0 ; i < m_iMateorColNum  ; ++i)
		{
			
			for( int j = 0 ; j < m_iMateorRowNum ; ++j)
			{				
				m_sMateorTexSet[i * m_iMateorRowNum + j].x = j * tempoffsetX;
				m_sMateorTexSet[i * m_iMateorRowNum + j].y = 1.0f - (i+1) * tempoffsetY;
			}
		}
		gameObject.renderer.material.mainTextureOffset = new Vector2( m_sMateorTexSet[0].x , m_sMateorTexSet[0].y);
		gameObject.active = false;
	}

	void Update()
	{
		if(gameObject.active)
		{	if( m_iCurrentIndex < m_iMateorColNum * m_iMateorRowNum )
			{
				{
					// Advances one cell per frame, so playback speed follows the frame rate.
					gameObject.renderer.material.mainTextureOffset = new Vector2( m_sMateorTexSet[m_iCurrentIndex].x , m_sMateorTexSet[m_iCurrentIndex].y);
				}
				m_iCurrentIndex ++ ;			
			}
			else
			{
				m_isBeginBlend = true;
			}
			if(m_isBeginBlend)
			{
				// With m_fOffset 0.1, this removes 3 per second, so the fade from 1 lasts about a
				// third of a second.
				m_foffsetDel = m_fOffset * Time.deltaTime * 30.0f;
				m_BlendSum -= m_foffsetDel;
				if(m_BlendSum < 0.0f)
				{
					// Reset so the next activation replays from the first cell at full blend.
					m_BlendSum = 1.0f ;
					m_isBeginBlend = false;
					m_iCurrentIndex =0;
					gameObject.renderer.material.SetFloat("_BlendSum",m_BlendSum);
					gameObject.active = false;

					gameObject.renderer.material.mainTextureOffset = new Vector2( m_sMateorTexSet[0].x , m_sMateorTexSet[0].y);
					return;
				}
				gameObject.renderer.material.SetFloat("_BlendSum",m_BlendSum);
			}
		}
	}
}
