/*
 * Handles the help screen's keys and exit button: arrow keys turn help pages through the shared
 * HelpExplainScript instance, and a click on an exit button plays its sound, resets the help pages
 * and returns to the main window.
 */
using UnityEngine;

public class HelpUIScript : MonoBehaviour {

	public GameObject m_MainUI;
	public GameObject m_HelpUI;
	public GameObject m_Audio_Exit;
	public GameObject m_Loading;
	public GameObject m_objRestart;

	public bool m_isHelpUI;
	public bool m_isExitButton;
	public GameObject m_HelpExplain;
	public GameObject helpPanel;

	private HelpExplainScript m_ExplaintScri;

	void Awake()
	{
		if (m_isExitButton)
			m_ExplaintScri = m_HelpExplain.GetComponent<HelpExplainScript>();
	}

	//按键
	void OnKey(KeyCode key)
	{
		if (enabled && NGUITools.GetActive(gameObject))
		{
			switch(key) 
			{
			case KeyCode.UpArrow:
			case KeyCode.LeftArrow:
				HelpExplainScript.Instance.DropPrevPage();
				break;
				
			case KeyCode.DownArrow:
			case KeyCode.RightArrow:
				HelpExplainScript.Instance.DropNextPage();
				break;
			}
		}
	}

	void OnClick()
	{
		if (m_isExitButton)
		{
			m_Audio_Exit.audio.volume = PlayerProperties.getCurrentAudio_Volume();
			m_Audio_Exit.audio.Play();
			m_ExplaintScri.ResetState();
			UICamera.selectedObject = null;

			UIWindowManager.Instance.ShowWindow("Window_Main", true);
			// On a first game, the restart object is hidden when returning to the main window.
			if(PlayerProperties.g_bFirstGame) 
			{
				m_objRestart.SetActive(false);
			}
		}
	}
}
