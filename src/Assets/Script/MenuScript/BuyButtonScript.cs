/*
 * Starts an in-app coin purchase when the attached button is clicked and credits coins when the
 * payment SDK reports success. The click handler maps the inspector-set IapID to the current
 * platform's product ID and passes it to that platform's SDK with three callbacks, and each
 * callback reports the result in the shared shop dialog. On success the coin amount is looked up
 * from the same IapID, so both tables must keep the same four keys.
 */
using UnityEngine;

public class BuyButtonScript:MonoBehaviour {
	public string IapID;
	
	public UIShopDialogScript uiDialogScript;
	
	/// <summary>
	/// Static, so it is shared by every buy button; it is set when a purchase starts and cleared on
	/// every path that ends one.
	/// </summary>
	public static bool  PaymentIng=false;
	
	void    Start () {
        UIEventListener.Get(this.gameObject).onClick = ButtonBuyItem_Click;
	}
	private string TranslateIapID(string abstractIapID)
	{
		// Stays empty when the platform matches no branch below or the ID is not one of the four
		// known ones.
		string targetIapID=string.Empty; 
		
		// Here each ID maps to itself, e.g. "10002" stays "10002".
		if(PaymentManager.CurrentPaymentPlatform == PaymentPlatform.IOS_AppStore)
		{
			switch (abstractIapID) {
				case "10001":
					targetIapID = "10001";
					break;
				case "10002":
					targetIapID = "10002";
					break;
				case "10003":
					targetIapID = "10003";
					break;
				case "10004":
					targetIapID = "10004";
					break;
			}
		}	
		
		if(PaymentManager.CurrentPaymentPlatform == PaymentPlatform.Android_ChinaMobile)
		{
			switch(abstractIapID)
			{
				case "10001":
						targetIapID = "001";
					break;
				case "10002":
						targetIapID = "002";
					break;
				case "10003":
						targetIapID = "003";
					break;
				case "10004":
						targetIapID = "004";
					break;
			}	
			
		}
		if(PaymentManager.CurrentPaymentPlatform == PaymentPlatform.Android_ChinaUnicom)
		{
			 switch(abstractIapID)
			 {
				case "10001":
						targetIapID = "0101193003";
					break;
				case "10002":
						targetIapID = "0102193003";
					break;
				case "10003":
						targetIapID = "0104193003";
					break;
				case "10004":
						targetIapID = "0106193003";
					break;
			}	
		}
		if(PaymentManager.CurrentPaymentPlatform == PaymentPlatform.Android_LeTV)
		{
			 switch(abstractIapID)
			 {
				case "10001":
						targetIapID = "10001";
					break;
				case "10002":
						targetIapID = "10002";
					break;
				case "10003":
						targetIapID = "10003";
					break;
				case "10004":
						targetIapID = "10004";
					break;
			}	
		}
		if(PaymentManager.CurrentPaymentPlatform == PaymentPlatform.Android_ChinaTelecom)
		{
			 switch(abstractIapID)
			 {
				case "10001":
						targetIapID = "134844";
					break;
				case "10002":
						targetIapID = "134845";
					break;
				case "10003":
						targetIapID = "134846";
					break;
				case "10004":
						targetIapID = "134847";
					break;
			}	
		}
		
		if(PaymentManager.CurrentPaymentPlatform == PaymentPlatform.Android_MobileMM)
		{
			 switch(abstractIapID)
			 {
				case "10001":
						targetIapID = "30000822240701";
					break;
				case "10002":
						targetIapID = "30000822240702";
					break;
				case "10003":
						targetIapID = "30000822240703";
					break;
				case "10004":
						targetIapID = "30000822240704";
					break;
			}	
		}
		
		return targetIapID;
	}
	
	private int TranslateIpaCoinCount(string abstractIapID)
	{
		// Unknown IDs give 0. iOS has its own table and every other platform shares the second
		// one, so "10003" credits 2340 on iOS and 150 elsewhere.
		int iCoinCount = 0;
		if(PaymentManager.CurrentPaymentPlatform == PaymentPlatform.IOS_AppStore)
		{
			switch(abstractIapID)
			{
			case "10001":
					iCoinCount = 180;
				break;
			case "10002":
					iCoinCount = 1000;
				break;
			case "10003":
					iCoinCount = 2340;
				break;
			case "10004":
					iCoinCount = 6940;
				break;
			}
		}
		else
		{
			 switch(abstractIapID)
			 {
				case "10001":
						iCoinCount = 30;
					break;
				case "10002":
						iCoinCount = 70;
					break;
				case "10003":
						iCoinCount = 150;
					break;
				case "10004":
						iCoinCount = 230;
					break;
			 }
		}
			
		return iCoinCount;
	}
	void ButtonBuyItem_Click(GameObject btn)
	{
		// Outside iOS and Android players, such as the editor, only a notice is shown and the flag
		// stays untouched.
		if(Application.platform!=RuntimePlatform.IPhonePlayer
			&&Application.platform!=RuntimePlatform.Android)
		{
			uiDialogScript.ShowDialog ("not support", true);
			return;
		}
		
		// Set before calling the SDK so that a callback run inside BuySomething clears it, rather
		// than the flag being set again after the purchase has already ended.
		PaymentIng=true;
		
		string purachseProductId=TranslateIapID(IapID);//iap=10001
		
		IPaymentSDK sdkapi=PaymentManager.CurrentPaymentPlatformSDK;
		
		if(sdkapi.PurachseEnable())
		{
			sdkapi.BuySomething(purachseProductId, OnPaySuccess, OnPayFailed, OnNetExpection);
		}
		else
		{
			uiDialogScript.ShowDialog("you have disab", true);
			PaymentIng=false;
		}
	}
	
	void OnPaySuccess()
	{
		Debug.Log("SDK接口回调 OnPaySuccess");
		
		// Uses the untranslated IapID because the coin tables are keyed by the abstract IDs, and
		// saves at once so the credit persists.
		int purachseCoin=TranslateIpaCoinCount(this.IapID);
		PlayerProperties.g_GlobalPoint+=purachseCoin;
		SaveFileManager_Script.SaveGame (true);
		
		uiDialogScript.ShowDialog ("购买成功，已发放"+purachseCoin +"金币", true);
		PaymentIng=false;
	}
	void OnPayFailed()
	{
		Debug.Log("SDK接口回调 OnPayFailed");
		uiDialogScript.ShowDialog ("支付失败", true);
		PaymentIng=false;
	}
	void OnNetExpection()
	{
		Debug.Log ("sdk call back.OnNetExpection");
		uiDialogScript.ShowDialog ("支付失败,请检查网络连接是否正常", true);
		PaymentIng=false;
	}
}
