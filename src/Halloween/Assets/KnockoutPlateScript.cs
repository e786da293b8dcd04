/*
 * Moves a plate back and forth along its local z axis by setting its rigidbody velocity every
 * frame, and blends the color of its material. In normal mode it reverses at 3.6 and 1.0 and fades
 * any leftover reward tint out. When m_isPumkpinRewardMax and m_isFinish are both true, it swaps
 * in the reward material, fades it up from black and turns on the light wall. It then travels down
 * to -4.0 before it resets both flags.
 */
using UnityEngine;

public class KnockoutPlateScript : MonoBehaviour {
	
	public GameObject				m_objEffect_LightWall;
	public GameObject				m_objEffect_Bouns;
	public Material                 m_RewardMaterial;
	public Material                 m_NormalMaterial;
	public bool                     m_isAnimationStart = false;
	public bool                     m_isPumkpinRewardMax;
	
	float                           m_offset;
	public bool                     m_isFinish;
	bool                            m_isMaterialSet;
	/// <summary>
	/// Allows one reversal per trip. It is rearmed only while z is in the 2.5 to 3.0 band, so a
	/// plate that lingers past a threshold does not flip direction on every frame.
	/// </summary>
	bool                            m_bFirst = true;
	
	Color                           m_MaxBlendColor;
	Color                           m_CurrentColor = Color.black;
	Color                           m_ChangeColor;
	bool                            m_isMaxColor = false;
	
	
	public bool                     m_isMinColor = true;
	Effect_LightWallScript			m_scLightWall;

	void Start () 
	{
		m_offset = 3;
	}
	
	void Awake()
	{
		m_MaxBlendColor  = m_RewardMaterial.GetColor("_Color");
		m_CurrentColor   = Color.black;
		
		// Blend step per frame is 1/240 of each reward channel, so a full fade between black and
		// the reward color takes about 240 frames.
		m_ChangeColor.r  = m_MaxBlendColor.r / 240;
		m_ChangeColor.g  = m_MaxBlendColor.g / 240;
		m_ChangeColor.b  = m_MaxBlendColor.b / 240;
		m_ChangeColor.a  = 1;
	
		m_isPumkpinRewardMax = false;
		m_isFinish = false;
		
		m_scLightWall = m_objEffect_LightWall.GetComponent<Effect_LightWallScript>();
	}
	
	void Update () 
	{
		if((m_isPumkpinRewardMax == false) || (m_isFinish == false))
		{
			if(m_isMinColor == false)
			{
				m_CurrentColor.r -= m_ChangeColor.r;
				m_CurrentColor.g -= m_ChangeColor.g;
				m_CurrentColor.b -= m_ChangeColor.b;
				
				// A fade-out ends once any channel goes below zero. The normal material goes back
				// on, and the color resets to the max so the next reward cycle starts cleanly.
				if((m_CurrentColor.r < 0f) || (m_CurrentColor.g < 0f) || (m_CurrentColor.b < 0f))
				{
					m_CurrentColor       = m_MaxBlendColor;
					gameObject.renderer.material  = m_NormalMaterial;

					m_isMinColor = true;
				}
				if(m_isMinColor == false)
				{
					gameObject.renderer.material.SetColor("_Color" , m_CurrentColor);
				}
			}
			
			if((transform.localPosition.z <= 3.0f) && (transform.localPosition.z >= 2.5f))
			{
				m_bFirst = true;
			}
			else if(transform.localPosition.z >= 3.6f || transform.localPosition.z <= 1.0f)
			{
				if(m_bFirst)
				{
					if(transform.localPosition.z <= 1.0f)
					{
						// With m_isPumkpinRewardMax also set, the reward branch takes over from
						// the next frame.
						m_isFinish = true;
					}
					m_offset =- m_offset;
					m_bFirst = false;
				}
			}
		}
		else if ((m_isPumkpinRewardMax == true) && (m_isFinish == true))
		{
			if(m_isMaterialSet == false)
			{
				m_isMaterialSet  = true;
				m_isMaxColor     = false;

				m_CurrentColor       = Color.black;
				gameObject.renderer.material  = m_RewardMaterial;
				gameObject.renderer.material.SetColor("_Color" , Color.black);
				
				m_objEffect_LightWall.active = true;
				m_scLightWall.m_bBlendIn = true;
			}
			if((m_isMaterialSet == true) && (m_isMaxColor == false))
			{
				m_CurrentColor.r += m_ChangeColor.r;
				m_CurrentColor.g += m_ChangeColor.g;
				m_CurrentColor.b += m_ChangeColor.b;
				
				if((m_CurrentColor.r > m_MaxBlendColor.r) || (m_CurrentColor.g > m_MaxBlendColor.g) || (m_CurrentColor.b > m_MaxBlendColor.b))
				{					
					m_CurrentColor = m_MaxBlendColor;
					m_isMaxColor = true;
				}

				gameObject.renderer.material.SetColor("_Color" , m_CurrentColor);
			}
			
			if((transform.localPosition.z <= 3.0f) && (transform.localPosition.z >= 2.5f))
			{
				m_bFirst = true;
			}
			else if(transform.localPosition.z >= 3.6f || transform.localPosition.z <= -4.0f)
			{
				if(m_bFirst)
				{
					// This is true whenever the -4.0 bound was hit. Clearing both flags here
					// returns the plate to normal mode, starts the fade-out next frame and tells
					// the light wall to blend out.
					if(transform.localPosition.z <= -3.6f)
					{
						m_isMinColor      = false;
						m_isMaterialSet   = false;
						m_isAnimationStart = true;
						m_isPumkpinRewardMax = false;
						m_isFinish        = false;
						
						m_scLightWall.m_bBlendOut = true;
					}
					m_offset =- m_offset;
					m_bFirst = false;
				}
			}			
		}
		
		// This runs in both modes, so m_offset alone sets the speed, e.g. 3 gives 3 units per
		// second toward +z.
		gameObject.rigidbody.velocity = new Vector3(0, 0, m_offset);
	}
}
