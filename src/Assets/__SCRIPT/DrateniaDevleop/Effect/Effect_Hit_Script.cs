/*
 * Billboarded flip-book hit effect. Once m_bAni is set, it fades _BlendSum in from 0 to 1, then
 * steps the texture offset through every cell of a column-by-row sprite sheet at one cell per
 * Update, then fades out and clears m_bAni. The cell table is static and filled by whichever
 * instance wakes first, so every instance uses that instance's grid size.
 */
using UnityEngine;

public class Effect_Hit_Script : MonoBehaviour 
{
	private struct s_TexPosition
	{
		public float x;
		public float y;
	}

	public int 	m_iColumnSum;
	public int 	m_iRowSum;

	public bool m_bCameraStatic;

	int m_CurrentIndex	= 0;

	bool m_bBeSet		= false;

	public bool m_bAni 				= false;
	public bool m_bBlendComplete	= false;

	private float m_BlendSum 	= 0f;
	private float m_offsetDel;

	public float m_offset 		= 0.1f;

    private static s_TexPosition[] m_sTexSet = null;
	private static bool m_bFirst = false;

	// Use this for initialization
	void Awake () 
	{
		if(!m_bFirst)
		{
			m_sTexSet = new s_TexPosition[m_iColumnSum * m_iRowSum];

			// Example with m_iColumnSum 2 and m_iRowSum 4: cells are 0.25 wide and 0.5 high; index
			// 5 (i 1, j 1) gets offset (0.25, 0), and the first row gets y 0.5, so rows run from
			// the top of the texture downward.
			float percentX = 1f / m_iRowSum;
			float percentY = 1f / m_iColumnSum;
			
			for(int i = 0; i < m_iColumnSum; ++i)
			{
				for(int j = 0; j < m_iRowSum; ++j)
				{	
					m_sTexSet[i * m_iRowSum + j].x = j * percentX;
					m_sTexSet[i * m_iRowSum + j].y = 1f - (i + 1) * percentY;
				}
			}

			m_bFirst = true;
		}

		
	}

	void Start () 
	{
	
	}

	void Update()
	{
		if(m_bAni)
		{
			if(!m_bBlendComplete)
			{
				m_offsetDel = m_offset * Time.deltaTime * 30f;
			
				m_BlendSum += m_offsetDel;
			
				if(m_BlendSum > 1)
				{
					m_BlendSum = 1f;
					m_CurrentIndex = 0;
					m_bBlendComplete = true;
				}

				renderer.material.SetFloat("_BlendSum", m_BlendSum);
			}

			// A static camera is faced only once; otherwise the effect turns toward the camera
			// every frame.
			if(m_bCameraStatic)
			{
				if(!m_bBeSet)
				{
					gameObject.transform.LookAt(Camera.mainCamera.transform.position, Camera.mainCamera.transform.up);
					m_bBeSet = true;
				}
			}
			else
			{
				gameObject.transform.LookAt(Camera.mainCamera.transform.position, Camera.mainCamera.transform.up);
			}

			if(m_bBlendComplete)
			{
            	// Frames advance once per Update, not by elapsed time, so playback speed follows
            	// the frame rate.
            	if(m_CurrentIndex < (m_iColumnSum) * (m_iRowSum))
            	{
                	renderer.material.mainTextureOffset = new Vector2(m_sTexSet[m_CurrentIndex].x, m_sTexSet[m_CurrentIndex].y);
                	m_CurrentIndex ++;
				}
				else
				{
					m_offsetDel = m_offset * Time.deltaTime * 30f;

            		m_BlendSum -= m_offsetDel;
			
            		if(m_BlendSum < 0)
            		{
						m_CurrentIndex = 0;
                		renderer.material.mainTextureOffset = new Vector2(m_sTexSet[m_CurrentIndex].x, m_sTexSet[m_CurrentIndex].y);
						
						m_bBlendComplete = false;
						// Clearing m_bAni stops all work on this object until something sets it
						// again.
						m_bAni = false;
						m_BlendSum = 0;
						m_bBlendComplete = true;
					}

					renderer.material.SetFloat("_BlendSum", m_BlendSum);
				}
        	}
		}
    }
}
