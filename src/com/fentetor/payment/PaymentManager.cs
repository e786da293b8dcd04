/// <summary>
///  当前支付渠道和它的 SDK
/// </summary>
public static class PaymentManager
{
	// 这个版本所用的渠道，没设就是 UnAvailable
	public static PaymentPlatform CurrentPaymentPlatform = PaymentPlatform.UnAvailable;

	private static IPaymentSDK g_PaymentSDK;

	// 第一次用时创建并初始化
	public static IPaymentSDK CurrentPaymentPlatformSDK
	{
		get
		{
			// The SDK is created and initialised only on the first read, and later reads return
			// the same instance.
			if (g_PaymentSDK == null)
			{
				g_PaymentSDK = new StandInPaymentSDK();
				g_PaymentSDK.InitSDK();
			}
			return g_PaymentSDK;
		}
	}
}
