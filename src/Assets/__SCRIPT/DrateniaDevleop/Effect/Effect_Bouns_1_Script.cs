/*
 * Plays a bonus effect animation at 0.7 speed. When its end event fires, it fades the _BlendSum of
 * two child renderers from 1 to 0, then stops the clip, tells the MiddleEffectMangerScript the
 * effect is finished and deactivates itself. Awake leaves the object inactive, so a cycle starts
 * whenever something reactivates it.
 */
using UnityEngine;

public class Effect_Bouns_1_Script : MonoBehaviour {

	public GameObject  	m_EffectManager;
	public GameObject 	m_Child_1;
	public GameObject 	m_Child_2;

	private MiddleEffectMangerScript m_EffectManagerScript;
	
	public float m_offset = 0.1f;
	private float m_BlendSum = 1f;
	private float m_offsetDel;

	private bool m_isbeginBlend;

	void Awake () 
	{
		m_EffectManagerScript = m_EffectManager.GetComponent<MiddleEffectMangerScript>();
	
		AnimationEvent _aniEvent = new AnimationEvent();
		_aniEvent.functionName	=	"AnimationEnd";
		_aniEvent.time			=	animation.clip.length;

		foreach(AnimationState _aniState in animation)
		{
			// At 0.7 speed, the end event placed at the clip length arrives after length / 0.7
			// real seconds.
			_aniState.speed = 0.7f;
		}
		
		animation.clip.AddEvent(_aniEvent);

		m_Child_1.gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
		m_Child_2.gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
	
		gameObject.SetActiveRecursively(false);
	}

	void Start () {
	
	}
	
	public void AnimationEnd()
	{
		m_isbeginBlend = true;
	}

	void Update () 
	{
		if(gameObject.active)
		{
			// Restarts the clip on each activation, but not during the fade after the end event
			// has fired.
			if(!gameObject.animation.isPlaying && !m_isbeginBlend)
			{
				gameObject.animation.Play();
			}

			if(m_isbeginBlend)
			{
				// The fade step is scaled to 30 fps: an m_offset of 0.1 at 60 fps subtracts 0.05
				// per frame, about 20 frames in all.
				m_offsetDel = m_offset * Time.deltaTime * 30f;
			
				m_BlendSum -= m_offsetDel;

				if(m_BlendSum < 0)
				{
					m_BlendSum = 1f;
					m_isbeginBlend = false;
					m_Child_1.gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
					m_Child_2.gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
					gameObject.animation.Stop();
					m_EffectManagerScript.m_isEffectFinish = true;
					gameObject.SetActiveRecursively(false);
				}
				else
				{
					m_Child_1.gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
					m_Child_2.gameObject.renderer.material.SetFloat("_BlendSum", m_BlendSum);
				}
			}
		}
	}
}
