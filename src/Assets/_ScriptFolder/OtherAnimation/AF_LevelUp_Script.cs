/*
 * Plays the level-up reward popup in the same cycle as the gem popup: an end-of-clip event added
 * in Awake, a start on the first active frame, a hold of m_fDisplayTimeLate seconds, a fade, then
 * a notice to the effect manager and deactivation. The reward comes from the next level in
 * GlobalVariableScript.g_queLevelUpPresent, which CalculateLVUpPresent turns into points that are
 * added to the global total.
 */
using UnityEngine;

public class AF_LevelUp_Script : MonoBehaviour {
	
	public GameObject m_oAnimation;
	public GameObject m_objMateor;
	public GameObject m_objCoinDisplay;
	public GameObject m_Child_Explain;
	public GameObject m_Parent;
	public GameObject m_EffectManger;

	public int m_iPauseFrame;

	private float m_fDisplayTime=0.0f;
	private float m_fDisplayTimeLate = 1.0f;
	
	public float m_fOffset = 0.1f;
	private float m_fExplainBlendSum = 1.0f;
	private float m_foffsetDel ;

	/// <summary>
	/// Reward of the current cycle; it keeps its value between cycles.
	/// </summary>
	private int m_iPresent;

	private bool m_isStop = false;
	private bool m_isBeginPlay=false;

	private bool m_isBeginBlend=false;
	private bool m_isAnimationEnd = false;
	
	
	private MiddleEffectMangerScript m_sciEffectManger;
	private UILabel m_scLabelCoinDisplay;
	
	
	void Awake()
	{
		m_Child_Explain.renderer.material.SetFloat("_BlendSum",1.0f);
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
			
			if(!m_isStop)
			{
				m_oAnimation.animation.Stop();
				m_isStop = true;
			}
			if(m_isAnimationEnd)
			{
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
				// Each cycle uses at most one queued level. When the queue is empty, m_iPresent
				// keeps its previous value (0 before any level-up), and that value is shown and
				// added again.
				if(GlobalVariableScript.g_queLevelUpPresent.Count >0)
				{
					int iLU = GlobalVariableScript.g_queLevelUpPresent.Dequeue();
					m_iPresent = GlobalVariableScript.CalculateLVUpPresent(iLU);
				}
				m_scLabelCoinDisplay.text = m_iPresent +""; 
				
				
				m_objMateor.active = false;
				m_oAnimation.animation.Play();
						
				PlayerProperties.g_GlobalPoint += m_iPresent;
				
				m_isBeginPlay = true;
			}
			
			if(m_isBeginBlend)
			{
				// Same fade rate as the gem popup: 30 * m_fOffset per second, about a third of a
				// second at the default of 0.1.
				m_foffsetDel = Time.deltaTime * 30.0f * m_fOffset;
				m_fExplainBlendSum -= m_foffsetDel;
				if(m_fExplainBlendSum < 0.0f)
				{
					// Resetting the blend and every flag lets the next activation run a full cycle
					// from the start.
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
