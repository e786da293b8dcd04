/// <summary>
///  支付平台和渠道
/// </summary>
public enum PaymentPlatform
{
    /// <summary>
    /// Values run from 0 in this order, with UnAvailable at 13. Inserting a member renumbers those
    /// after it.
    /// </summary>
    IOS_AppStore,
    IOS_Alipay,
    Android_ChinaTelecom, //中国电信渠道
    Android_ChinaMobile, //中国移动渠道
    Android_ChinaUnicom, //中国联通渠道
    Android_MobileMM, //手机MM平台
    Android_Alipay, //支付宝Android渠道
    Android_91,
    Android_PP,
    Android_360,
    Android_UC,
    Android_LeTV,
    WP_McrosoftAppStore,

    UnAvailable //无

}
