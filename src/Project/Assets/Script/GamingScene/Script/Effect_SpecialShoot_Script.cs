/*
 * Plays a one-shot sprite-sheet animation. Awake works out the texture offset of every frame in a
 * grid. Each Update then shows the next frame and turns the object toward the main camera, and the
 * object is destroyed once all frames have been shown.
 */
using UnityEngine;

public class Effect_SpecialShoot_Script : MonoBehaviour 
{
	private struct s_TexPosition
	{
		public float x,y;
	}
	private s_TexPosition[] m_sTexSet;
	public int m_iColumnSum,m_iRowSum;
	private int m_CurrentIndex;
	public bool m_bCameraStatic;
	private bool m_bBeSet;
	void Awake()
	{
		// Frames are stored row by row at index i * m_iRowSum + j. With m_iColumnSum 2 and
		// m_iRowSum 4, frame 5 is i 1, j 1, which gives x 0.25 and y 1 - 2 * 0.5 = 0.
		m_sTexSet = new s_TexPosition[m_iColumnSum * m_iRowSum];
		float wOffset = 1.0f / m_iRowSum;
		float hOffset = 1.0f / m_iColumnSum;
		for(int i = 0;i < m_iColumnSum;i++)
		{
			for(int j = 0;j < m_iRowSum;j++)
			{
				m_sTexSet[i * m_iRowSum + j].x = j * wOffset;
				m_sTexSet[i * m_iRowSum + j].y = 1.0f - (i + 1) * hOffset;
			}
		}
		this.gameObject.audio.volume = PlayerProperties.getCurrentAudio_Volume();
	}
	
	// Use this for initialization
	void Start () 
	{}
	
	// Update is called once per frame
	void Update () 
	{
		if(gameObject.active)
		{
			if(m_bCameraStatic)
			{
				// When m_bCameraStatic is set, the object is aimed at the camera only on its first
				// active update.
				if(!m_bBeSet)
				{
					transform.LookAt(Camera.mainCamera.transform.position,Camera.mainCamera.transform.up);
					m_bBeSet = true;
				}
			}
			else
			{
				transform.LookAt(Camera.mainCamera.transform.position,Camera.mainCamera.transform.up);
			}
			if(m_CurrentIndex < m_iColumnSum * m_iRowSum)
			{
				this.gameObject.renderer.material.mainTextureOffset = new Vector2(m_sTexSet[m_CurrentIndex].x,
																				  m_sTexSet[m_CurrentIndex].y);
				m_CurrentIndex++;
			}
			else
			{
				m_CurrentIndex = 0;
				Destroy(this.gameObject);
			}
		}
	}
}
