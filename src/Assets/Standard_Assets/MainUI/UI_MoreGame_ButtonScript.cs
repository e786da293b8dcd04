/*
 * "More games" button: it stays active only on two payment platforms, and on click it opens that
 * platform's game portal in the browser.
 */
using UnityEngine;

public class UI_MoreGame_ButtonScript : MonoBehaviour 
{
    public Transform moreGameUIRoot;
    public Transform mainUIRoot;
	// Use this for initialization
	void Start () 
	{
		// This hides the button on every platform except Android_ChinaMobile and
		// Android_ChinaTelecom, yet the click listener below is still attached.
		if (PaymentManager.CurrentPaymentPlatform != PaymentPlatform.Android_ChinaMobile && PaymentManager.CurrentPaymentPlatform != PaymentPlatform.Android_ChinaTelecom) 
		{
			gameObject.SetActive(false);
		}

		if (PaymentManager.CurrentPaymentPlatform == PaymentPlatform.Android_ChinaUnicom)
		{
			gameObject.SetActive(false);
		}

        UIEventListener.Get(gameObject).onClick = ButtonMoreGame_Click;
    }

    void ButtonMoreGame_Click(GameObject btn)
    {
		MainMenuButtonAudiioPlayer.PlayAudio();

		// Platforms without a case keep the empty string, so nothing opens for them.
		string url = string.Empty;
		switch(PaymentManager.CurrentPaymentPlatform)
		{
		case PaymentPlatform.Android_ChinaMobile:
			url = "http://g.10086.cn/";
			break;
		case PaymentPlatform.Android_ChinaTelecom:
			url = "http://game.189.cn";
			break;
		}

		if(!string.IsNullOrEmpty(url))
		{
			Application.OpenURL(url);
		}
    }
}
