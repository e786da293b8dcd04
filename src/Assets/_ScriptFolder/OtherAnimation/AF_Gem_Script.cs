/*
 * Plays a reward popup when a gem is collected, then hides it again. Awake adds an animation event
 * that calls AnimationEnd at the end of the clip, slows every state to 0.7 speed and deactivates
 * the object. While m_Parent is active, Update runs one cycle. On its first frame the cycle plays
 * the animation, drops a random present through DropSomethingListenerScript and awards points.
 * AnimationEnd then shows the meteor and plays its sound. After m_fDisplayTimeLate seconds the
 * explain and label materials fade out, the effect manager is told the effect has finished, and
 * the flags reset for the next cycle.
 */
using UnityEngine;

public class AF_Gem_Script : MonoBehaviour {
	
	public GameObject m_oAnimation;
	public GameObject m_objMateor;
	public GameObject m_objCoinDisplay;
	public GameObject m_Child_Explain;
	public GameObject m_Parent;
	public GameObject m_EffectManger;
	public GameObject m_objDrop;
	private DropSomethingListenerScript m_scDrop;
	public bool m_bRed;
	public bool m_bBlue;
	public bool m_bGreen;

	private float m_fDisplayTime=0.0f;
	private float m_fDisplayTimeLate = 1.0f;
	public float m_fOffset = 0.1f;
	private float m_fExplainBlendSum = 1.0f;
	private float m_foffsetDel ;

	public int m_iAddPoint ;

	/// <summary>
	/// Cumulative upper bounds for f_ChoosePresent, so each present's chance is its bound minus the
	/// one before it: 1% for Pumpkin_One, 2% for Pumpkin_Two, and so on up to 20% for Tie_Three.
	/// The bounds must stay in ascending order.
	/// </summary>
	public float m_fPHPro_1 = 0.01f;
	public float m_fPHPro_2 = 0.03f;
	public float m_fPHPro_3 = 0.05f;

	public float m_fDIPro_1 = 0.08f;
	public float m_fDIPro_2 = 0.12f;
	public float m_fDIPro_3 = 0.17f;
	
	public float m_fMAPro_1 = 0.23f;
	public float m_fMAPro_2 = 0.3f;
	public float m_fMAPro_3 = 0.39f;
	
	public float m_fCAPPro_1 = 0.45f;
	public float m_fCAPPro_2 = 0.52f;
	public float m_fCAPPro_3 = 0.6f;
	
	public float m_fTIEPro_1 = 0.7f;
	public float m_fTIEPro_2 = 0.8f;
	public float m_fTIEPro_3 = 1.0f;

	private bool m_isStop = false;
	private bool m_isBeginPlay=false;
	
	private bool m_isBeginBlend=false;
	private bool m_isAnimationEnd = false;

	private MiddleEffectMangerScript m_sciEffectManger;
	private UILabel m_scLabelCoinDisplay;
	
	/// <summary>
	/// Compares one random roll against the bounds in order and drops the first present whose bound
	/// is above the roll. A roll of 0.10 passes 0.08 and stops at 0.12, giving Diving_Two. A roll
	/// not below m_fTIEPro_3 drops nothing.
	/// </summary>
	private void f_ChoosePresent()
	{
		float fRandURN = Random.value;
		if(fRandURN < m_fPHPro_1)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Pumpkin_One);		
		}
		else if(fRandURN < m_fPHPro_2)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Pumpkin_Two);	
		}
		else if( fRandURN < m_fPHPro_3)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Pumpkin_Three);	
		}
		else if( fRandURN < m_fDIPro_1)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Diving_One);		
		}
		else if( fRandURN < m_fDIPro_2)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Diving_Two);		
		}
		else if( fRandURN < m_fDIPro_3)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Diving_Three);		
		}
		else if( fRandURN < m_fMAPro_1)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Mask_One);	
		}
		else if( fRandURN < m_fMAPro_2)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Mask_Two);	
		}
		else if( fRandURN < m_fMAPro_3)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Mask_Three);
		}
		else if( fRandURN < m_fCAPPro_1)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Cap_One);	
		}
		else if( fRandURN < m_fCAPPro_2)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Cap_Two);	
		}
		else if( fRandURN < m_fCAPPro_3)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Cap_Three);	
		}
		else if( fRandURN < m_fTIEPro_1)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Tie_One);	
		}
		else if( fRandURN < m_fTIEPro_2)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Tie_Two);		
		}
		else if( fRandURN < m_fTIEPro_3)
		{
			m_scDrop.DropPresent(PresentDirectory_Singeleton.PresentType.Tie_Three);			
		}
	}
		
	void Awake()
	{
		m_scDrop = m_objDrop.GetComponent<DropSomethingListenerScript>();
		m_Child_Explain.renderer.material.SetFloat("_BlendSum",1.0f);
		// The end-of-clip event is the only thing that sets m_isAnimationEnd, so without it the
		// fade never starts.
		AnimationEvent evt_ = new AnimationEvent();
		evt_.functionName = "AnimationEnd";
		evt_.time = m_oAnimation.animation.clip.length; 
		m_oAnimation.animation.clip.AddEvent( evt_ );
		foreach( AnimationState state_ in m_oAnimation.animation)
		{
			state_.speed=0.7f;
		}
		m_scLabelCoinDisplay = m_objCoinDisplay.GetComponent<UILabel>();
		m_scLabelCoinDisplay.material.SetFloat("_BlendSum",1.0f);
		m_oAnimation.animation.Stop();

		m_sciEffectManger = m_EffectManger.GetComponent<MiddleEffectMangerScript>();
		gameObject.SetActiveRecursively(false);
	}
	void AnimationEnd()
	{
		m_fDisplayTime = 0.0f;
		m_oAnimation.animation.Stop();
		m_isAnimationEnd = true;
		m_objMateor.active = true;
		m_objMateor.renderer.material.SetFloat("_BlendSum",1.0f);
		m_objMateor.audio.volume = PlayerProperties.getCurrentAudio_Volume();
		m_objMateor.audio.Play();
	}
	
	void Update () {
		if(m_Parent.active)
		{
			
			// Stop runs once per cycle, and the Play below follows in the same frame, so the clip
			// is stopped before it is played again.
			if(!m_isStop)
			{
				m_oAnimation.animation.Stop();
				m_isStop = true;
			}
			if(m_isAnimationEnd)
			{
				// Counts seconds after the clip ends; once the count passes m_fDisplayTimeLate (1
				// s), the fade starts.
				if(m_fDisplayTime > m_fDisplayTimeLate)
				{	
					m_isBeginBlend = true;
					m_fDisplayTime = 0.0f;
				}
				else
				{
					m_fDisplayTime += Time.deltaTime;
				}
			}
			if(!m_isBeginPlay)
			{	
				m_oAnimation.animation.Play();

				m_objMateor.active = false;
				
				f_ChoosePresent();
			
				int iTemppoint = m_iAddPoint;
				
				// Points are m_iAddPoint times one plus the matching upgrade count, e.g. 10 with
				// an upgrade count of 2 gives 30. Blue is checked first, then red, then green;
				// with none set, the base value is used.
				if(m_bBlue)
				{
					iTemppoint = m_iAddPoint + m_iAddPoint * PlayerProperties.g_iBlueGem_upNum;
				}
				else if(m_bRed)
				{
					iTemppoint = m_iAddPoint + m_iAddPoint * PlayerProperties.g_iRedGem_upNum;
				}
				else if(m_bGreen)
				{
					iTemppoint = m_iAddPoint + m_iAddPoint * PlayerProperties.g_iGreenGem_upNum;
				}
				
				PlayerProperties.g_GlobalPoint += iTemppoint;
				m_scLabelCoinDisplay.text = iTemppoint + "";
				
				m_isBeginPlay = true;
			}
			
			if(m_isBeginBlend)
			{
				// The fade runs at 30 * m_fOffset per second. With the default of 0.1 the blend
				// falls by 3 per second, so it takes about a third of a second to go from 1 to
				// below 0.
				m_foffsetDel = Time.deltaTime * 30.0f * m_fOffset;
				m_fExplainBlendSum -= m_foffsetDel;
				if(m_fExplainBlendSum < 0.0f)
				{
					// The blend is reset to 1 before it is written, so the hidden popup is fully
					// visible the next time it shows.
					m_fExplainBlendSum = 1.0f;
					m_isStop = false;
					m_isBeginPlay = false;
					m_isBeginBlend = false;
					m_isAnimationEnd = false;
					m_Child_Explain.renderer.material.SetFloat("_BlendSum",m_fExplainBlendSum);
					m_scLabelCoinDisplay.material.SetFloat("_BlendSum",m_fExplainBlendSum); 
					m_sciEffectManger.m_isEffectFinish = true;
					gameObject.animation.Stop();
					gameObject.SetActiveRecursively(false);
					
				}
				else
				{
					m_Child_Explain.renderer.material.SetFloat("_BlendSum",m_fExplainBlendSum);
					m_scLabelCoinDisplay.material.SetFloat("_BlendSum",m_fExplainBlendSum); 
				}
			}
		}
	}
}
