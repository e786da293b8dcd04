/*
 * Replays the object's animation once it has been stopped for longer than m_fDisplayTime. When
 * OnPause arrives, it freezes every animation state until more than m_fPuaseTime seconds pass,
 * then resumes at normal speed.
 */
using UnityEngine;

public class UI_Billboard_Script : MonoBehaviour {
	public float m_fDisplayTime;
	public float m_fPuaseTime;

	private float m_fTime;
	private float m_fPTime;
	
	private bool m_bPuase;

	void Awake()
	{
		gameObject.animation.Stop();
	
	}

	void OnPause()
	{
		m_bPuase = true;

		foreach (AnimationState AS in gameObject.animation)
		{
			AS.speed = 0.0f;
		}
	}
	// Update is called once per frame
	void Update () 
	{
		if(gameObject.animation.isPlaying)
		{

			if(m_bPuase)
			{
				// The pause timer only advances while the animation counts as playing.
				if(m_fPTime>m_fPuaseTime)
				{
					m_bPuase = false;
					m_fPTime = 0.0f;

					foreach (AnimationState AS in gameObject.animation)
					{
						AS.speed = 1.0f;
					}

				}
				else
					m_fPTime+=Time.deltaTime;
			}	

		}
		else
		{
			if(m_fTime>m_fDisplayTime)
			{
				m_fTime = 0.0f;
				gameObject.animation.Play();
			}
			else
				m_fTime+=Time.deltaTime;
		}	 

	
		
	
	}
}
