/*
 * Base class for the main-menu buttons. It swaps between idle and pressed textures, plays a click
 * sound at the player's volume and turns touches into OnMouseDown and OnMouseUp messages.
 */
using System;
using UnityEngine;

public class UIBaseLoginScript : MonoBehaviour 
{
	public GameObject m_Parent;
	public GameObject m_MainUI;
	public Texture    m_texNoClick;
	public Texture    m_texOnClick;
	public GameObject m_ButtonAudio;
	private bool m_isSelected;
	private UILabel m_uiLabel;

	void Awake()
	{
        // The button starts idle with the parent's animation stopped; subclasses set m_texNoClick
        // again after their own click handling.
        gameObject.renderer.material.mainTexture = m_texNoClick;
		m_Parent.animation.Stop ();
	}

	void OnMouseDown()
	{
        gameObject.renderer.material.mainTexture = m_texOnClick;
		m_ButtonAudio.audio.volume = PlayerProperties.getCurrentAudio_Volume();
		m_ButtonAudio.audio.Play ();
	}

    void Update()
    {	
		// The click sound's volume is re-synced every frame, so option changes take effect at
		// once.
		if(m_ButtonAudio.audio.volume != PlayerProperties.g_CurrentAudio_Volume )
		{
			m_ButtonAudio.audio.volume = PlayerProperties.g_CurrentAudio_Volume;
		}
        for (int i = 0; i < Input.touchCount; ++i)
        {
            if (Input.GetTouch(i).phase.Equals(TouchPhase.Began))
            {
                RaycastHit hit = new RaycastHit();
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);

                if (Physics.Raycast(ray, out hit))
                {
                    // The match is by tag, not by identity, so a hit on any collider that shares
                    // this object's tag triggers this button.
                    if (hit.collider.gameObject.tag == this.gameObject.tag)
                    {
                        m_isSelected = true;
                        gameObject.SendMessage("OnMouseDown");
                    }
                }
            }
            else if (m_isSelected)
            {
                // A release is detected with GetMouseButtonUp(0) on a later pass over a touch that
                // is not in its Began phase. It clears m_isSelected before OnMouseUp is sent.
                if (Input.GetMouseButtonUp(0))
                {
                    m_isSelected = false;
                    gameObject.SendMessage("OnMouseUp");
                }
            }
        }
    }
}
