/*
 * Follows the same pattern as a queued effect with two timings: by default the children fade after
 * 75% of the clip at 0.8 speed, while with m_isSC they fade only at the clip's end at 0.6 speed. A
 * second event at time 0 plays the object's audio when m_isLevelUp is set. After the fade ends,
 * the object stops its animation, flags the manager as finished and deactivates.
 */
using UnityEngine;

public class RLEffectBaseScript : MonoBehaviour 
{
	public bool m_isLevelUp;
	public bool m_isSC;
	public GameObject m_EffectManager;
	public float m_offset = 0.1f;
	private float m_BlendSum = 1.0f;
	
	private float m_offsetDel;
	
	private bool m_isbeginBlend = false;
	private MiddleEffectMangerScript m_EffectManagerScript;
	void Awake()
	{
		m_EffectManagerScript = m_EffectManager.GetComponent<MiddleEffectMangerScript>();
		AnimationEvent _animationEvent = new AnimationEvent();
		_animationEvent.functionName = "AnimationEnd";
		if(!m_isSC)
		{
			_animationEvent.time = gameObject.animation.clip.length * 0.75f;
			foreach(AnimationState _State in gameObject.animation)
			{
				_State.speed = 0.8f;
			}
		}
		else
		{
			_animationEvent.time = gameObject.animation.clip.length;
			foreach(AnimationState _State in gameObject.animation)
			{
				_State.speed = 0.6f;
			}
		}
		gameObject.animation.clip.AddEvent(_animationEvent);
		
		// GetComponentInChildren returns this object's own Transform, and iterating it visits the
		// direct children.
		foreach(Transform child in GetComponentInChildren<Transform>())
		{
			child.gameObject.renderer.material.SetFloat("_BlendSum",m_BlendSum);			
		}
		
		AnimationEvent _AE_Begin = new AnimationEvent();
		_AE_Begin.functionName = "AnimationBegin";
		_AE_Begin.time = 0;
		// This event fires at the start of every playback, so the level-up sound repeats each time
		// the effect is shown.
		gameObject.animation.clip.AddEvent(_AE_Begin);
		
		// Stays hidden until the effect manager activates it.
		gameObject.SetActiveRecursively(false);
	}
	
	private void AnimationBegin()
	{
		if(m_isLevelUp)
		{
			gameObject.audio.Play();
		}
	}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	public void AnimationEnd()
	{
		m_isbeginBlend = true;
	}
	// Update is called once per frame
	void Update () 
	{
		if(gameObject.active)
		{
			if(!gameObject.animation.isPlaying && !m_isbeginBlend)
			{
				gameObject.animation.Play();
			}
			if(m_isbeginBlend)
			{
				m_offsetDel = m_offset * Time.deltaTime * 30.0f;
				m_BlendSum -= m_offsetDel;
				if(m_BlendSum < (0.0f))
				{
					// The fade is reset to 1 before the children are written, so the next playback
					// starts fully visible.
					m_BlendSum = 1.0f;
					m_isbeginBlend = false;
					
					foreach(Transform child in GetComponentInChildren<Transform>())
					{
						child.gameObject.renderer.material.SetFloat("_BlendSum",m_BlendSum);			
					}
					gameObject.animation.Stop();
					m_EffectManagerScript.m_isEffectFinish = true;
					gameObject.SetActiveRecursively(false);
				}
				else
				{
					foreach(Transform child in GetComponentInChildren<Transform>())
					{
						child.gameObject.renderer.material.SetFloat("_BlendSum",m_BlendSum);			
					}
				}
				
			}
		}
	}
}
