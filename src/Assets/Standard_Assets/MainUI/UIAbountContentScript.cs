/*
 * Replaces the label's text with a fixed notice only on the Android_ChinaTelecom payment platform;
 * on other platforms the label keeps its own text.
 */
using UnityEngine;

public class UIAbountContentScript : MonoBehaviour 
{
	void Start ()
	{
		if(PaymentManager.CurrentPaymentPlatform ==  PaymentPlatform.Android_ChinaTelecom)
		{
			gameObject.GetComponent<UILabel>().text = "南瓜大本营 V2.1.0\n\n\n\n本游戏版权归成都卓星科技有限公司所有\n游戏中的文字、图片等内容均为游戏版权所有者的个人态度或立场，炫彩公司对此不承担任何法律责任。";
		}
	}
}
