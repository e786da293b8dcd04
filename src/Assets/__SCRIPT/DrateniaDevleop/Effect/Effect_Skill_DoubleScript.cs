/*
 * Runs the double-coin skill. When idle and g_queDoubleTypeCoin holds an entry, Update takes it
 * into m_sCurrentSkill and shows the background, and f_ApplyDouble then sets g_AddPointNum to 2
 * for 20 seconds plus 20 per upgrade. It fades the background and time texture in, counts the time
 * down into the _Current shader value and extends it for each further queued entry. On expiry it
 * sets g_AddPointNum back to 1 and fades out.
 */
using UnityEngine;

public class Effect_Skill_DoubleScript : MonoBehaviour 
{
	
	public GameObject m_oTimeTexture;
	public GameObject m_oBackGround;
	
	private float	  m_CountTime;
	private float			m_fSkillTime;

	public GlobalVariableScript.sSkillType		  m_sCurrentSkill;
	
	private bool 	  m_bSkill;
	private bool		m_bBlendOut;
	private float		m_fCurrentBlend;
	private bool		m_bSetDouble;

	public float m_offset = 0.1f;
	private float m_BlendSum = 0f;
	private float m_offsetDel;

	private bool m_bBlendIn = true;
	
	void Awake()
    {
		m_oBackGround.active = false;
		m_oTimeTexture.active = false;
    }

	void f_BlendIn()
	{
		m_offsetDel = m_offset * Time.deltaTime * 30f; 
		
		m_BlendSum += m_offsetDel;
		
		if(m_BlendSum > 1)
		{
			m_BlendSum = 1f;
			m_bBlendIn = false;
		}
		if(m_oTimeTexture.active)
		{
			m_oTimeTexture.renderer.material.SetFloat("_BlendSum", m_BlendSum);
		}
		m_oBackGround.renderer.material.SetFloat("_BlendSum", m_BlendSum);
	}
	
	void f_BlendOut()
	{
		m_offsetDel = m_offset * Time.deltaTime * 30f;
		
		m_BlendSum -= m_offsetDel;
		
		if(m_BlendSum < 0)
		{
			m_BlendSum = 0f;
			m_bBlendOut = false;
			m_bSkill = false;
			m_bSetDouble = false;
			m_oBackGround.active = false;
			m_oTimeTexture.active = false;
		}
		if(m_oTimeTexture.active)
		{
			m_oTimeTexture.renderer.material.SetFloat("_BlendSum", m_BlendSum);
		}
		m_oBackGround.renderer.material.SetFloat("_BlendSum", m_BlendSum);
	}
	
	void Start()
	{
	}

	void f_ApplyDouble()
	{
		if(!m_bSetDouble)
		{			
			m_oTimeTexture.active = true;
			// One upgrade gives 40 s and two give 60 s; each extension later adds that same
			// amount.
			GlobalVariableScript.g_DoubleCoinEffectTime = 20 + PlayerProperties.g_iDoubleCoin_upNum * 20;
			//진행시간 Count
			m_CountTime						= GlobalVariableScript.g_DoubleCoinEffectTime;
			//흐르는 시간 Count
			m_fSkillTime					= GlobalVariableScript.g_DoubleCoinEffectTime;
			GlobalVariableScript.g_AddPointNum = 2;
			m_bSetDouble = true;
			m_oTimeTexture.renderer.material.SetFloat("_Current", 1f);
			
			m_BlendSum = 0f;
			m_bBlendIn = true;
		}
		
		if(m_bBlendIn)
		{
			f_BlendIn();
		}
		else if(m_bBlendOut)
		{
			f_BlendOut();
			return;
		}

		// Unlike the dead skill, extensions apply at once, even during the fade-in.
		if(GlobalVariableScript.g_queDoubleTypeCoin.Count > 0)
		{
			GlobalVariableScript.g_queDoubleTypeCoin.Dequeue();
			m_CountTime += GlobalVariableScript.g_DoubleCoinEffectTime;
			m_fSkillTime += GlobalVariableScript.g_DoubleCoinEffectTime;
		}
		
		if(m_fSkillTime < 0 && !m_bBlendOut)
		{
			// The point multiplier returns to 1 as soon as time expires, before the fade-out
			// finishes.
			GlobalVariableScript.g_AddPointNum = 1;
			m_fSkillTime					= 0f;
			m_CountTime						= 0f;
			m_bBlendOut = true;
			
		}
		else
		{
			if(!m_bBlendOut && !m_bBlendIn)
			{
				m_fSkillTime					-= Time.deltaTime;
				//진행즁인 Count
				m_fCurrentBlend					= m_fSkillTime / m_CountTime; 
				
				// Remaining fraction, e.g. 10 s left of 40 gives 0.25; m_CountTime is only zero
				// once the fade-out has begun, when this branch no longer runs.
				m_oTimeTexture.renderer.material.SetFloat("_Current", m_fCurrentBlend);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!m_bSkill && GlobalVariableScript.g_queDoubleTypeCoin.Count > 0)
		{
			m_sCurrentSkill = GlobalVariableScript.g_queDoubleTypeCoin.Dequeue();
			m_bSkill = true;
			m_oBackGround.active = true;
		}
		
		if(m_bSkill)
		{
			f_ApplyDouble();
		}
	}
}
