/*
 * Handles clicks on an options-screen button. Only when m_isExitButton is set does it play the
 * exit sound at the current volume, clear the UI selection and return to the main window.
 */
using UnityEngine;

public class OptionUIScript : MonoBehaviour 
{
	public bool m_isOptionUI = false;
	public bool m_isExitButton = false;
	public GameObject m_OptionUI;						// 进人主界面，所有的UI。
	public GameObject m_MainUI;							// 进人主界面时，该 UI被激活。
	public GameObject m_Audio_Exit;						// 退出按钮的音效
	public GameObject m_Loading;						// 加载界面
	public GameObject m_objRestart;

	void OnClick()
    {
        if (m_isExitButton == true)
        {
            m_Audio_Exit.audio.volume = PlayerProperties.getCurrentAudio_Volume();
            m_Audio_Exit.audio.Play();
            UICamera.selectedObject = null;
            UIWindowManager.Instance.ShowWindow("Window_Main", true);

            if (PlayerProperties.g_bFirstGame == true)
            {
                // In a first game this keeps the restart object hidden after returning, matching
                // UI_Restart_Script, which also hides itself then.
                m_objRestart.active = false;
            }
        }
    }
}
