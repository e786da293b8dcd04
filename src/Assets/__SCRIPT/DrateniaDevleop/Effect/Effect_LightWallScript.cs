/*
 * Looping flip-book wall effect: each Update shows the next cell of a column-by-row sprite sheet
 * and wraps to cell 0 after the last. Outside code sets m_bBlendIn to fade _BlendSum up to 1, or
 * m_bBlendOut to fade it down. Finishing the fade-out resets the sheet and deactivates the object,
 * as Awake also does.
 */
using UnityEngine;

public class Effect_LightWallScript : MonoBehaviour 
{
	private struct sTexPos
	{
		public float x;
		public float y;
	}

	public int m_iColSum;
	public int m_iRowSum;

	private sTexPos[] m_texPos;

	public bool m_bBlendIn;
	public bool m_bBlendOut;

	private int m_iCurrentIndex;
	
	public float m_offset = 0.1f;
	private float m_BlendSum = 0f;
	private float m_offsetDel;

	void Awake () 
	{
		
		m_texPos = new sTexPos[m_iColSum * m_iRowSum];
		
		float percentX = 1f / m_iRowSum;
		float percentY = 1f / m_iColSum;
		
		for(int i = 0; i < m_iColSum; ++i)
		{
			for(int j = 0; j < m_iRowSum; ++j)
			{	
				m_texPos[i * m_iRowSum + j].x = percentX * j;
				// With m_iRowSum 4 and m_iColSum 4, index 5 (i 1, j 1) gets (0.25, 0.25); rows
				// start at y 0, the bottom of the texture.
				m_texPos[i * m_iRowSum + j].y = percentY * i;
			}
		}

		gameObject.renderer.material.mainTextureOffset = new Vector2(m_texPos[0].x, m_texPos[0].y);
		gameObject.active = false;

	}

	void Update () 
	{

		if(m_bBlendIn)
		{
			m_offsetDel = m_offset * Time.deltaTime * 30f;
			
			m_BlendSum += m_offsetDel;
			
			if(m_BlendSum > 1)
			{
				m_BlendSum = 1f;
				m_bBlendIn = false;
			}
			
			gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
			
		}
		
		if(m_bBlendOut)
		{
			m_offsetDel = m_offset * Time.deltaTime * 30f;
			
			m_BlendSum -= m_offsetDel;
			
			if(m_BlendSum < 0)
			{
				m_BlendSum = 0f;
				m_bBlendOut = false;
				m_iCurrentIndex = 0;
				gameObject.renderer.material.mainTextureOffset = new Vector2(m_texPos[m_iCurrentIndex].x, m_texPos[m_iCurrentIndex].y);
				gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
				gameObject.active = false;
				// Returning skips the frame step, so cell 0 stays set on the now inactive object.
				return;
			}
			
			gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
			
		}

		if(m_iCurrentIndex < (m_iColSum) * (m_iRowSum))
		{
			gameObject.renderer.material.mainTextureOffset = new Vector2(m_texPos[m_iCurrentIndex].x, m_texPos[m_iCurrentIndex].y);
			m_iCurrentIndex ++;
		}
		else
		{
			// At the wrap, cell 0 is set here and the index stays 0, so the next Update shows cell
			// 0 again.
			m_iCurrentIndex = 0;
			renderer.material.mainTextureOffset = new Vector2(m_texPos[m_iCurrentIndex].x, m_texPos[m_iCurrentIndex].y);
		}
	}
}
