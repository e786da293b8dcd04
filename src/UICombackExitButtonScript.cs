/*
 * A click plays a sound and, if the parent panel is showing, restores the time scale cached in
 * Awake and hides the panel, then moves UI selection to m_ActiveObj.
 */
using UnityEngine;

public class UICombackExitButtonScript : MonoBehaviour 
{
	public GameObject m_Parent;
	public GameObject m_NormalAudioObject;
	public GameObject m_ActiveObj;

	private float m_TimeScale;


	// Use this for initialization
	void Awake () 
	{
		m_TimeScale = Time.timeScale;
	}
	
	void OnClick() 
	{
		m_NormalAudioObject.audio.Play();
		if(m_Parent.activeInHierarchy)
		{
			Time.timeScale = m_TimeScale;
			m_Parent.SetActiveRecursively(false);
		}
		UICamera.selectedObject = m_ActiveObj;
	}
	
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			
		}
	}

	void Update()
	{
		if(m_Parent.activeInHierarchy)
		{
			this.gameObject.SetActive( true );
		}
	}
}
