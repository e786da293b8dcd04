using UnityEngine;

public class DeadEffectScript : MonoBehaviour 
{
	public bool m_isAniamtion;
	public bool m_isFinish = true;
	// Use this for initialization
	void Awake () 
	{
		this.gameObject.animation.Stop();
	}

	void Start ()
	{
	}


	void AnimationPause()
	{
		m_isAniamtion = false;
		foreach (AnimationState state in gameObject.animation) 
		{
	        state.speed = 0.0f;
		}
	}

	void FinshAnimation()
	{
		m_isFinish = true;
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
