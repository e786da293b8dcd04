/*
 * Shows a present icon effect. On the first active Update it dequeues one present type from
 * GlobalVariableScript.g_quePresentType and puts the matching texture on the child. The animation
 * runs at 0.8 speed, and an event at three quarters of the clip stops it and starts fading the
 * child's _BlendSum from 1 to 0. When the fade ends, the texture flag and blend reset, the
 * MiddleEffectMangerScript is told the effect finished, and the object deactivates until it is
 * reactivated.
 */
using UnityEngine;

public class Effect_Present_Script : MonoBehaviour 
{

	public GameObject  			m_EffectManager;
	public GameObject 			m_Child_1;

	public Texture m_texCap_1;
	public Texture m_texCap_2;
	public Texture m_texCap_3;
	public Texture m_texDI_1;
	public Texture m_texDI_2;
	public Texture m_texDI_3;
	public Texture m_texTie_1;
	public Texture m_texTie_2;
	public Texture m_texTie_3;
	public Texture m_texPH_1;
	public Texture m_texPH_2;
	public Texture m_texPH_3;
	public Texture m_texMA_1;
	public Texture m_texMA_2;
	public Texture m_texMA_3;


	private PresentDirectory_Singeleton.PresentType m_ePresentType;

	
	public float m_offset = 0.1f;
	private float m_BlendSum = 1f;
	private float m_offsetDel;
	
	private bool m_isbeginBlend;
	private MiddleEffectMangerScript m_EffectManagerScript;

	public bool m_bIsChangeTexture;

	void Awake () 
	{
		m_EffectManagerScript = m_EffectManager.GetComponent<MiddleEffectMangerScript>();
		
		AnimationEvent _aniEvent = new AnimationEvent();
		_aniEvent.functionName	=	"AnimationEnd";
		// The event sits at 75% of clip time: with a 2 s clip at speed 0.8, it fires 1.5 / 0.8 =
		// 1.875 s after play starts, cutting off the last quarter.
		_aniEvent.time			=	animation.clip.length * 0.75f;
		
		animation.clip.AddEvent(_aniEvent);
		m_Child_1.renderer.material.SetFloat("_BlendSum", m_BlendSum);
		
		foreach(AnimationState _aniState in animation)
		{
			_aniState.speed = 0.8f;
		}
		
		gameObject.SetActiveRecursively(false);
	}
	
	void AnimationBegin()
	{
	}

	/// <summary>
	/// With an empty queue, or a type that has no case, the child keeps whatever texture it showed
	/// last.
	/// </summary>
	void f_ChangeTexture()
	{
		if(GlobalVariableScript.g_quePresentType.Count > 0)
		{
			// One dequeue per activation, so each present shown uses up exactly one queued type,
			// in arrival order.
			m_ePresentType = GlobalVariableScript.g_quePresentType.Dequeue();

			switch(m_ePresentType)
			{
			case PresentDirectory_Singeleton.PresentType.Cap_One:
				m_Child_1.renderer.material.mainTexture = m_texCap_1;
				break;
			case PresentDirectory_Singeleton.PresentType.Cap_Two:
				m_Child_1.renderer.material.mainTexture = m_texCap_2;
				break;
			case PresentDirectory_Singeleton.PresentType.Cap_Three:
				m_Child_1.renderer.material.mainTexture = m_texCap_3;
				break;
			case PresentDirectory_Singeleton.PresentType.Diving_One:
				m_Child_1.renderer.material.mainTexture = m_texDI_1;
				break;
			case PresentDirectory_Singeleton.PresentType.Diving_Two:
				m_Child_1.renderer.material.mainTexture = m_texDI_2;
				break;
			case PresentDirectory_Singeleton.PresentType.Diving_Three:
				m_Child_1.renderer.material.mainTexture = m_texDI_3;
				break;
			case PresentDirectory_Singeleton.PresentType.Mask_One:
				m_Child_1.renderer.material.mainTexture = m_texMA_1;
				break;
			case PresentDirectory_Singeleton.PresentType.Mask_Two:
				m_Child_1.renderer.material.mainTexture = m_texMA_2;
				break;
			case PresentDirectory_Singeleton.PresentType.Mask_Three:
				m_Child_1.renderer.material.mainTexture = m_texMA_3;
				break;
			case PresentDirectory_Singeleton.PresentType.Pumpkin_One:
				m_Child_1.renderer.material.mainTexture = m_texPH_1;
				break;
			case PresentDirectory_Singeleton.PresentType.Pumpkin_Two:
				m_Child_1.renderer.material.mainTexture = m_texPH_2;
				break;
			case PresentDirectory_Singeleton.PresentType.Pumpkin_Three:
				m_Child_1.renderer.material.mainTexture = m_texPH_3;
				break;
			case PresentDirectory_Singeleton.PresentType.Tie_One:
				m_Child_1.renderer.material.mainTexture = m_texTie_1;
				break;
			case PresentDirectory_Singeleton.PresentType.Tie_Two:
				m_Child_1.renderer.material.mainTexture = m_texTie_2;
				break;
			case PresentDirectory_Singeleton.PresentType.Tie_Three:
				m_Child_1.renderer.material.mainTexture = m_texTie_3;
				break;
			}
		}
	}
	
	void Start ()
	{
	
	}
	
	public void AnimationEnd()
	{
		gameObject.animation.Stop();
		m_isbeginBlend = true;
	}

	// Update is called once per frame
	void Update () 
	{
		if(gameObject.active)
		{
			// The flag makes the texture pick happen once per activation; it is cleared when the
			// fade ends, so the next activation takes the next queued type.
			if(!m_bIsChangeTexture)
			{
				f_ChangeTexture();
				m_bIsChangeTexture = true;
			}
				
			if(m_isbeginBlend)
			{
				// The fade step is scaled to 30 fps: an m_offset of 0.1 at 60 fps subtracts 0.05
				// per frame, so the fade takes about 20 frames.
				m_offsetDel = m_offset * Time.deltaTime * 30f;
			
				m_BlendSum -= m_offsetDel;
			
				if(m_BlendSum < 0)
				{
					m_BlendSum = 1f;
					m_isbeginBlend = false;
					m_bIsChangeTexture = false;
					m_Child_1.renderer.material.SetFloat("_BlendSum", m_BlendSum);
					// The manager flag is set before deactivating, and the blend is already back
					// at 1 for the next showing.
					m_EffectManagerScript.m_isEffectFinish = true;
					gameObject.SetActiveRecursively(false);
				}
				else
				{
					m_Child_1.renderer.material.SetFloat("_BlendSum", m_BlendSum);
				}
			}
		}
	}
}
