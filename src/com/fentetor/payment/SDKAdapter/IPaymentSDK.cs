/*
 * Payment contract: initialize the SDK, check whether purchasing is enabled, and buy by ID with
 * success, failure and network callbacks.
 */
using System;

public interface IPaymentSDK
{
    bool PurachseEnable();

    void BuySomething(string iapID, Action onPaySuccess, Action onPayFailed, Action onNetExpection);

	void InitSDK();
}
