/*
 * Runs the dead-coin skill overlay. When no skill is running and g_queDeadTypeCoin holds an entry,
 * Update takes one and shows the background. f_ApplyDead then waits for the DeadEffectScript to
 * report m_isFinish, starts its animation and a timer of 30 seconds plus 30 per upgrade, fades the
 * background and time texture in, and drains the timer into the _Current shader value. It fades
 * out when time runs out, and further queued entries extend the running timer.
 */
using UnityEngine;

public class Effect_Skill_DeadScript : MonoBehaviour 
{

	public GameObject m_oDead;
	public GameObject m_oTimeTexture;
	public GameObject m_oBackGround;
	
	private float	  m_CountTime;
	private float			m_fSkillTime;
	
	private bool 	  m_bSkill;

	private bool	  m_bDeadPlay;

	private bool   m_bBlendOut;
	private float   m_fCurrentBlend;

	private DeadEffectScript m_scDead;

	public float m_offset = 0.1f;
	private float m_BlendSum = 0f;
	private float m_offsetDel;

	private bool m_bBlendIn = true;
	
	void Awake()
    {
		m_scDead = m_oDead.GetComponent<DeadEffectScript>();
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
			// Clearing m_bSkill and m_bDeadPlay lets the next queued entry start a new run.
			m_BlendSum = 0f;
			m_bBlendOut = false;
			m_bSkill = false;
			m_bDeadPlay = false;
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

	void f_ApplyDead()
	{
		if(!m_bDeadPlay)
		{
			if(m_scDead.m_isFinish)
			{
				m_oTimeTexture.active = true;
				m_BlendSum = 0;
				// One upgrade gives 60 s and two give 90 s; each extension later adds that same
				// amount.
				GlobalVariableScript.g_DeadCoinEffectTime = 30 + PlayerProperties.g_iDeadCoin_upNum * 30;
				//진행시간 Count
				m_CountTime						= GlobalVariableScript.g_DeadCoinEffectTime;
				//흐르는 시간 Count
				m_fSkillTime					= m_CountTime;
				m_oDead.animation.Play();
				m_bBlendIn = true;
				m_bDeadPlay = true;
				m_scDead.m_isFinish = false;
				m_scDead.m_isAniamtion = true;
				m_oTimeTexture.renderer.material.SetFloat("_Current", 1f);
			}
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
		
		// Extensions and the countdown only run while m_scDead.m_isAniamtion is false.
		if(!m_scDead.m_isAniamtion && m_bDeadPlay)
		{
			if(GlobalVariableScript.g_queDeadTypeCoin.Count > 0)
			{
				GlobalVariableScript.g_queDeadTypeCoin.Dequeue();
				m_CountTime += GlobalVariableScript.g_DeadCoinEffectTime;
				m_fSkillTime += GlobalVariableScript.g_DeadCoinEffectTime;
			}
		
			
			if(m_fSkillTime < 0 && !m_bBlendOut)
			{
				m_fSkillTime					= 0f;
				foreach(AnimationState _ani in m_oDead.animation)
				{
					_ani.speed = 1f;
				}
				m_bBlendOut = true;
				m_CountTime						= 0f;
			}
			else
			{
				if(!m_bBlendOut && !m_bBlendIn)
				{
					m_fSkillTime					-= Time.deltaTime;
					//진행시간 Count
					m_fCurrentBlend				= m_fSkillTime / m_CountTime; 
					m_oTimeTexture.renderer.material.SetFloat("_Current", m_fCurrentBlend);
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!m_bSkill && GlobalVariableScript.g_queDeadTypeCoin.Count > 0)
		{
			GlobalVariableScript.g_queDeadTypeCoin.Dequeue();
			m_bSkill = true;
			m_oBackGround.active = true;
		}
		
		if(m_bSkill)
		{
			f_ApplyDead();
		}
	}
}
