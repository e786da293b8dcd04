/*
 * Plays a three-part effect's animation, fades its children out once 75% of the clip has played,
 * then hides itself and tells the effect manager it is done. Awake registers an AnimationEvent
 * that calls AnimationEnd at that point, sets the three child materials to full "_BlendSum" and
 * deactivates the object until the manager activates it. While active, Update restarts the
 * animation until the fade begins. When the fade passes zero, the value resets to 1 for the next
 * use.
 */
using UnityEngine;

public class Mi_Gem_Effect_Script : MonoBehaviour 
{
	public GameObject m_EffectManager;
	public GameObject m_Child_1,m_Child_2,m_Child_3;
	
	private MiddleEffectMangerScript m_EffectManagerScript;
	public float m_offset = 0.1f;
	private float m_BlendSum = 1.0f;
	
	private float m_offsetDel;
	
	private bool m_isbeginBlend = false;
	void Awake()
	{
		m_EffectManagerScript = m_EffectManager.GetComponent<MiddleEffectMangerScript>();
		AnimationEvent _animationEvent = new AnimationEvent();
		_animationEvent.functionName = "AnimationEnd";
		// The time is in clip seconds, e.g. a 2 s clip fires the event at 1.5 s.
		_animationEvent.time = gameObject.animation.clip.length * 0.75f;
		gameObject.animation.clip.AddEvent(_animationEvent);
		
		m_Child_1.renderer.material.SetFloat("_BlendSum",m_BlendSum);
		m_Child_2.renderer.material.SetFloat("_BlendSum",m_BlendSum);
		m_Child_3.renderer.material.SetFloat("_BlendSum",m_BlendSum);
		
		foreach(AnimationState _State in gameObject.animation)
		{
			_State.speed = 0.8f;
		}
		gameObject.SetActiveRecursively(false);
	}
	// Use this for initialization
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
					m_BlendSum = 1.0f;
					m_isbeginBlend = false;
					
					m_Child_1.renderer.material.SetFloat("_BlendSum",m_BlendSum);
					m_Child_2.renderer.material.SetFloat("_BlendSum",m_BlendSum);
					m_Child_3.renderer.material.SetFloat("_BlendSum",m_BlendSum);
					// Setting this flag lets MiddleEffectMangerScript pop and activate the next
					// queued effect.
					m_EffectManagerScript.m_isEffectFinish = true;
					gameObject.SetActiveRecursively(false);
				}
				else
				{
					m_Child_1.renderer.material.SetFloat("_BlendSum",m_BlendSum);
					m_Child_2.renderer.material.SetFloat("_BlendSum",m_BlendSum);
					m_Child_3.renderer.material.SetFloat("_BlendSum",m_BlendSum);
				}
				
			}
		}
	}
}
