/*
 * Shows a panel for one skill at a time, taken from a global queue of skill types, and counts down
 * the shots left for that skill. Update takes a skill off the queue only while none is active,
 * then routes every frame to the fire, light or venom handler. The first call of a handler sets
 * the shot count from the player's upgrade level, swaps the background texture and starts a
 * fade-in. Once m_iCurrentCoinNum drops below one, the panel fades out, and the end of that fade
 * clears m_bSkill so the next queued skill can start.
 */
using UnityEngine;

public class Effect_Skill_Script : MonoBehaviour 
{
	public GameObject m_oBackGround,m_objSkillNum;
	public Texture m_texFire,m_texLighting,m_texVenom;
	public GlobalVariableScript.sSkillType m_sCurrentSkill;
	/// <summary>
	/// m_bBlendIn starts true, but each handler sets it again on its first frame; m_bBlendOut is
	/// set when the count runs out and cleared when the fade reaches zero.
	/// </summary>
	private bool m_bSkill,m_bBlendIn = true,m_bBlendOut;
	
	/// <summary>
	/// One flag per skill marks that its first-frame setup has run; f_BlendOut clears all three so
	/// the same skill can be set up again later.
	/// </summary>
	public bool m_bSetFire,m_bSetLight,m_bSetVenom;
	public int m_iCurrentCoinNum,
			   m_iShootCoinNum;
	
	public float m_offset = 0.1f;
	/// <summary>
	/// m_BlendSum is the shared 0..1 fade value written to the "_BlendSum" shader property of the
	/// label and the background.
	/// </summary>
	private float m_BlendSum,m_offsetDel;
	//文字
	private UILabel m_scLabelSkillNum;
	
	private DeadEffectScript m_scDead;
	void Awake()
	{
		m_scLabelSkillNum = m_objSkillNum.GetComponent<UILabel>();
		// Both objects stay hidden until Update takes a skill off the queue.
		m_oBackGround.active = false;
		m_objSkillNum.active = false;
	}
	void f_BlendIn()
	{   
		// The step scales with frame time, so at 30 fps each frame adds m_offset; with 0.1 a fade
		// takes about ten frames, about a third of a second.
		m_offsetDel = m_offset * Time.deltaTime * 30.0f;
		m_BlendSum += m_offsetDel;
		// Clamping to 1 and dropping the flag switches the handler from fading to showing the
		// count.
		if(m_BlendSum > 1.0f) 
		{
			m_BlendSum = 1.0f;
			m_bBlendIn = false;
		}
		m_scLabelSkillNum.material.SetFloat("_BlendSum",m_BlendSum);
		m_oBackGround.renderer.material.SetFloat("_BlendSum",m_BlendSum);
	}
	void f_BlendOut()
	{
		m_offsetDel = m_offset * Time.deltaTime * 30.0f;
		m_BlendSum -= m_offsetDel;
		// Going below zero resets the whole panel: clearing m_bSkill lets Update take the next
		// skill, and clearing the set flags forces a fresh setup.
		if(m_BlendSum < 0.0f) 
		{
			m_BlendSum = 0.0f;
			m_bBlendOut = false;
			m_bSkill = false;
			m_bSetFire = false;
			m_bSetLight = false;
			m_bSetVenom = false;
			m_oBackGround.active = false;
			m_objSkillNum.active = false;	
		}
		// The reset branch above may have just hidden the label, so its material is only written
		// while it is still shown.
		if(m_objSkillNum.active)
		{
			m_scLabelSkillNum.material.SetFloat("_BlendSum",m_BlendSum);
		}
		m_oBackGround.renderer.material.SetFloat("_BlendSum",m_BlendSum);
	}
	// Use this for initialization
	void Start () 
	{
	
	}
	void f_ApplyFire()
	{
		if(!m_bSetFire)
		{
			m_objSkillNum.active = true;
			m_bSetFire = true;
			// Shots grow by 5 per upgrade level, e.g. level 2 gives 5 + 2 * 5 = 15; the value is
			// also stored in the global.
			GlobalVariableScript.g_iFireCoinNum = 5 + PlayerProperties.g_iFireCoin_upNum * 5;
			m_iShootCoinNum = GlobalVariableScript.g_iFireCoinNum;
			m_iCurrentCoinNum = GlobalVariableScript.g_iFireCoinNum;
			m_oBackGround.renderer.material.mainTexture = m_texFire;
			m_BlendSum = 0;
			m_bBlendIn = true;
			m_scLabelSkillNum.text = string.Empty + m_iCurrentCoinNum;
		}
		// Fade-in and counting run in the same frame, but during fade-out the handler returns
		// right after the fade step.
		if(m_bBlendIn)
		{   
			f_BlendIn();
		}
		else if(m_bBlendOut)
		{
			f_BlendOut();
			return;
		}
		//消球
		if(m_iCurrentCoinNum < 1 && !m_bBlendOut)
		{
			m_iShootCoinNum = 0;
			m_iCurrentCoinNum = 0;
			m_bBlendOut = true;
		}
		else if(!m_bBlendOut && !m_bBlendIn)
		{
			// The label is refreshed only while the panel is fully shown, not during either fade.
			m_scLabelSkillNum.text = string.Empty + m_iCurrentCoinNum;
		}
				
	}
	void f_ApplyLight()
	{
		if(!m_bSetLight)
		{
			m_objSkillNum.active = true;
			m_bSetLight = true;
			GlobalVariableScript.g_iLightCoinNum = 5 + PlayerProperties.g_iLightCoin_upNum * 5;
			m_iShootCoinNum = GlobalVariableScript.g_iLightCoinNum;
			m_iCurrentCoinNum = GlobalVariableScript.g_iLightCoinNum;
			m_oBackGround.renderer.material.mainTexture = m_texLighting;
			m_BlendSum = 0;
			m_bBlendIn = true;
			m_scLabelSkillNum.text = string.Empty + m_iCurrentCoinNum;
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
		//消球
		if(m_iCurrentCoinNum < 1 && !m_bBlendOut)
		{
			m_bBlendOut = true;
			m_iShootCoinNum = 0;
			m_iCurrentCoinNum = 0;
		}
		else if(!m_bBlendOut && !m_bBlendIn)
		{
			m_scLabelSkillNum.text = string.Empty + m_iCurrentCoinNum;
		}
	}
	void f_ApplyVenom()
	{
		if(!m_bSetVenom)
		{
			m_objSkillNum.active = true;
			m_bSetVenom = true;
			// Venom uses steps of 3 instead of 5, e.g. level 1 gives 3 + 1 * 3 = 6.
			GlobalVariableScript.g_iVenomCoinNum = 3 + PlayerProperties.g_iVenomCoin_upNum * 3;
			m_iShootCoinNum = GlobalVariableScript.g_iVenomCoinNum;
			m_iCurrentCoinNum = GlobalVariableScript.g_iVenomCoinNum;
			m_oBackGround.renderer.material.mainTexture = m_texVenom;
			m_BlendSum = 0;
			m_bBlendIn = true;
			m_scLabelSkillNum.text = string.Empty + m_iCurrentCoinNum;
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
		//消球
		if(m_iCurrentCoinNum < 1 && !m_bBlendOut)
		{
			m_bBlendOut = true;
			m_iShootCoinNum = 0;
			m_iCurrentCoinNum = 0;
		}
		else if(!m_bBlendIn && !m_bBlendOut)
		{
			m_scLabelSkillNum.text = string.Empty + m_iCurrentCoinNum;
		}
	}
	void Update ()
	{
		// A new skill is taken only when none is active, so queued skills play one after another.
		if(!m_bSkill && GlobalVariableScript.g_queSkillTypeCoin.Count > 0)
		{
			m_sCurrentSkill = GlobalVariableScript.g_queSkillTypeCoin.Dequeue();
			m_bSkill = true;
			m_oBackGround.active = true;
		}
		if(m_bSkill)
		{
			switch(m_sCurrentSkill)
			{
			case GlobalVariableScript.sSkillType.g_eFire:
				f_ApplyFire();
				break;
			case GlobalVariableScript.sSkillType.g_eLight:
				f_ApplyLight();
				break;
			case GlobalVariableScript.sSkillType.g_eVenom:
				f_ApplyVenom();
				break;
			default:break;
			}
		}
	}
}
