/*
 * Drives a draggable volume knob for either background music or sound effects, chosen by m_isBGM
 * or m_isAudio. Left and right arrow keys and drags both go through OnDrag, which clamps the
 * knob's local x between the parent control script's min and max positions and then asks that
 * script to UpdateState. Moving the knob clears the matching global disable flag and hides
 * m_DisableObject. The effects knob also plays a sample when moved and again when the mouse is
 * released.
 */
using UnityEngine;

public class CurrentVolumeScript : MonoBehaviour {

	public bool m_isBGM;
	public bool m_isAudio;
	public bool m_isDisable;
	public GameObject m_Parent;
	public GameObject m_DisableObject;

	private bool m_isSelcted;
	private AudioControlMusicScript m_AudioScript;
	private BGMControlMusicScript m_BGMScript;

	void Awake()
	{
		// Only the script matching the flag is fetched and the other reference stays null, so BGM
		// takes precedence if both flags are set.
		if (m_isBGM)
			m_BGMScript = m_Parent.GetComponent<BGMControlMusicScript>();
		else if (m_isAudio)
			m_AudioScript = m_Parent.GetComponent<AudioControlMusicScript>();
	}

	// Use this for initialization
	void Start () 
	{
	
	}

	void OnKey(KeyCode key)
	{
		if (enabled && NGUITools.GetActive(gameObject))
		{
			Vector2 delta = new Vector2();

			// The current UI selection is set aside during the simulated drag and put back
			// afterward; keys other than the two arrows change nothing.
			GameObject go = UICamera.selectedObject;
			UICamera.selectedObject = null;

			switch (key)
			{
			case KeyCode.LeftArrow:
				delta.x = -GetDeltaValue();
				OnDrag(delta);
				break;
			case KeyCode.RightArrow:
				delta.x = GetDeltaValue();
				OnDrag(delta);
				break;
			}

			UICamera.selectedObject = go;
		}
	}

	/// <summary>
	/// One key press moves a tenth of the knob's travel: with min -100 and max 100 the step is 20.
	/// </summary>
	float GetDeltaValue()
	{
		float deltaValue;
		if (m_isBGM)
			deltaValue = (m_BGMScript.m_MaxPosition_X - m_BGMScript.m_MinPosition_X) / 10.0f;
		else
			deltaValue = (m_AudioScript.m_MaxPosition_X - m_AudioScript.m_MinPosition_X) / 10.0f;
	
		return deltaValue;
	}

	void OnDrag(Vector2 delta)
	{
		if (m_isDisable)
			return;

		if (m_isBGM)
		{
			float moveValue = transform.localPosition.x + delta.x;
			if (moveValue < m_BGMScript.m_MinPosition_X)
				moveValue = m_BGMScript.m_MinPosition_X;
			else if (moveValue > m_BGMScript.m_MaxPosition_X)
				moveValue = m_BGMScript.m_MaxPosition_X;

			transform.localPosition = new Vector3(moveValue, transform.localPosition.y, transform.localPosition.z);
			m_BGMScript.UpdateState();
			PlayerProperties.g_isDisBGM = false;
			m_DisableObject.active = false;
		}
		else if (m_isAudio)
		{
			float moveValue = transform.localPosition.x + delta.x;
			if (moveValue < m_AudioScript.m_MinPosition_X)
				moveValue = m_AudioScript.m_MinPosition_X;
			else if (moveValue > m_AudioScript.m_MaxPosition_X)
				moveValue = m_AudioScript.m_MaxPosition_X;
			
			transform.localPosition = new Vector3(moveValue, transform.localPosition.y, transform.localPosition.z);
			m_AudioScript.UpdateState();
			PlayerProperties.g_isDisAudio = false;
			m_DisableObject.active = false;
			m_isSelcted = true;
			transform.audio.Play();
		}
	}

	void OnDrop(GameObject obj)
	{

	}

	// Update is called once per frame
	void Update () 
	{
		if (m_isAudio)
		{
			if (gameObject.audio.volume != PlayerProperties.g_CurrentAudio_Volume)
				gameObject.audio.volume = PlayerProperties.g_CurrentAudio_Volume;

			// An effects drag sets m_isSelcted, so the sample plays once more when the left mouse
			// button is released.
			if (m_isSelcted)
			{
				if (Input.GetMouseButtonUp(0))
				{
					m_isSelcted = false;
					transform.audio.Play();
				}
			}
		}
	}
}
