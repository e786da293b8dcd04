// Stand-in for the channel payment SDKs behind IPaymentSDK (the operators' and stores' plug-ins are not available here):
// nothing is ever paid; BuySomething answers every purchase unpaid (onPayFailed).
// Only a test may make it pay, by setting g_bTestPays itself.
using System;

public class StandInPaymentSDK : IPaymentSDK
{
	// set only by tests: the next purchases are paid
	public static bool g_bTestPays = false;

	public void InitSDK()
	{
	}

	public bool PurachseEnable()
	{
		return true;
	}

	public void BuySomething(string iapID, Action onPaySuccess, Action onPayFailed, Action onNetExpection)
	{
		if (g_bTestPays)
		{
			onPaySuccess();
		}
		else
		{
			onPayFailed();
		}
	}
}
