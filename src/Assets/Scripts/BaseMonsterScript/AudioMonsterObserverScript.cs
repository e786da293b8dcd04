/*
 * Plays a monster's hit, death and pumpkin-laugh sounds through the AudioSource of one GameObject.
 * Initialize must run first, because every other method reaches that object's audio component. The
 * play methods share m_Last_Audio_Clip and m_bFirst. The laugh is picked at random only on its
 * first call after construction or after a death sound; later calls replay the current clip after
 * a pause.
 */
using System;
using UnityEngine;

public class AudioMonsterObserverScript 
{
    private GameObject m_ObserverGameObject;                        // 发出声音的物体
    private AudioClip m_Audio_Hit_One;                              // 第一种被击中的声音
    private AudioClip m_Audio_Hit_Two;                              // 第二种被击中的声音
    private AudioClip m_Audio_Pumpkin_Lauge_One;
    private AudioClip m_Audio_Pumpkin_Lauge_Two;
    private float m_PlayTime;
    private AudioClip m_Last_Audio_Clip;
    private AudioClip m_Dead_Audio;
	private bool m_bFirst = true;

    public void Initialize(GameObject obj)
    {
        m_ObserverGameObject = obj;
    }

    public void InitializeHitAudio(AudioClip Audio_Hit_One,AudioClip Audio_Hit_Two,AudioClip Dead_Audio)
    {
        m_Audio_Hit_One = Audio_Hit_One;
        m_Audio_Hit_Two = Audio_Hit_Two;
        m_Dead_Audio = Dead_Audio;
        // The volume is read once here from the player's setting, so this method does not pick up
        // later changes to it.
        m_ObserverGameObject.audio.volume = PlayerProperties.getCurrentAudio_Volume();
    }

    public void InitializePumpkinLargue(AudioClip Audio_Pumpkin_Lauge_One, AudioClip Audio_pumpkin_Lauge_Two)
    {
        m_Audio_Pumpkin_Lauge_One = Audio_Pumpkin_Lauge_One;
        m_Audio_Pumpkin_Lauge_Two = Audio_pumpkin_Lauge_Two;
    }

    public void ApplayHitAudio()
    {
        // Random.value lies in [0,1], so each hit clip is chosen about half the time.
        if (UnityEngine.Random.value < 0.5f)
        {
            m_ObserverGameObject.audio.clip = m_Audio_Hit_One;
            m_Last_Audio_Clip = m_Audio_Hit_One;
        }
        else
        {
            m_ObserverGameObject.audio.clip = m_Audio_Hit_Two;
            m_Last_Audio_Clip = m_Audio_Hit_Two;
        }
        m_ObserverGameObject.audio.Play();
    }

    public void ApplayPumkinLauge()
    {
		// Meant to be called every frame. After the first play, a call only adds Time.deltaTime
		// until the clip's length plus 3 seconds has passed. For example, a 2-second clip replays
		// once more than 5 seconds have built up.
		if (m_bFirst || m_PlayTime > m_Last_Audio_Clip.length + 3) 
		{
			m_PlayTime = 0;
			if (m_bFirst) 
			{
				if (UnityEngine.Random.value < 0.5f)
				{
					m_ObserverGameObject.audio.clip = m_Audio_Pumpkin_Lauge_One;
					m_Last_Audio_Clip = m_Audio_Pumpkin_Lauge_One;
				}
				else
				{
					m_ObserverGameObject.audio.clip = m_Audio_Pumpkin_Lauge_Two;
					m_Last_Audio_Clip = m_Audio_Pumpkin_Lauge_Two;
				}

				m_bFirst = false;
			}
			
			// On repeat plays no clip is assigned, so the source plays whatever clip it holds now.
			// That is a hit clip if ApplayHitAudio ran in between.
			m_ObserverGameObject.audio.Play ();
		} 
		else
		{
			m_PlayTime += Time.deltaTime;
		}
    }
    
    public void ApplayDeadAudio()
    {
        m_ObserverGameObject.audio.clip = m_Dead_Audio;
        m_Last_Audio_Clip = m_Dead_Audio;
		// Resetting m_bFirst makes the next laugh call pick and play a new random clip at once.
		m_bFirst = true;
        m_ObserverGameObject.audio.Play();
    }
}
