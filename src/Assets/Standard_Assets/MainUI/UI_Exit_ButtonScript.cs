/*
 * Exit button: on the Android_ChinaMobile platform, exit goes through
 * CmBillingAndroid.Instance.ExitWithUI. Elsewhere, a confirmation box quits on OK and does nothing
 * on cancel.
 */
using UnityEngine;

public class UI_Exit_ButtonScript : MonoBehaviour 
{
	void Start ()
	{
        UIEventListener.Get(gameObject).onClick = ButtonExitGame_Click;
	}

	void ButtonExitGame_Click(GameObject btn)
	{
		MainMenuButtonAudiioPlayer.PlayAudio ();
		
		if(PaymentManager.CurrentPaymentPlatform ==  PaymentPlatform.Android_ChinaMobile)
		{
			CmBillingAndroid.Instance.ExitWithUI();
		}
		else
		{
			MessageBox.ShowOkCancel("你确定要退出游戏吗？",() => {Application.Quit();}, () =>{});
		}
	}
}
