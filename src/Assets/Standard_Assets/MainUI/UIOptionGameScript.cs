/*
 * Options button: on click it opens the option window, selects activedObj and shows or hides the
 * two "disabled" markers to match the stored BGM and sound flags.
 */
using UnityEngine;

public class UIOptionGameScript : UIBaseLoginScript 
{
	public GameObject m_OptionUI;
	public GameObject m_DisBgmObject;
	public GameObject m_DisAudioObject;
    public GameObject activedObj;
	
	void Start ()
	{
		UIEventListener.Get(gameObject).onClick = ButtonSetting_Click;
	}

	void ButtonSetting_Click(GameObject btn)
	{
		m_Parent.animation.Stop ();
        gameObject.renderer.material.mainTexture = m_texNoClick;
		
		UIWindowManager.Instance.ShowWindow("Window_Option", true);
        UICamera.selectedObject = activedObj;

		// Each marker follows its flag exactly: it is active when that sound is disabled and
		// inactive otherwise.
		if (PlayerProperties.g_isDisBGM == true) 
		{
			m_DisBgmObject.active = true;					// 被选中后显示的图片
		}
		else
		{
			m_DisBgmObject.active = false;
		}
		
		if (PlayerProperties.g_isDisAudio == true) 
		{
			m_DisAudioObject.active = true;
		}
		else
		{
			m_DisAudioObject.active = false;
		}
	}
}
