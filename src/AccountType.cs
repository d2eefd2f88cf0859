/// <summary>
/// 平台账号类型。
/// </summary>
public enum AccountType
{
    /// <summary>
    /// 匿名账号
    /// 匿名账号说明。
    /// </summary>
    ANONYMOUS = 0, //匿名账号

    /// <summary>
    /// 注册账号
    /// 注册账号说明。
    /// </summary>
    REGISTERED = 1, //注册账号

    /// <summary>
    /// 新浪账号
    /// 新浪账号 账号说明。
    /// </summary>
    SINA_WEIBO = 2, //SINA_WEIBO 账号

    /// <summary>
    /// QQ 账号
    /// QQ 账号说明。
    /// </summary>
    QQ = 3, //QQ 账号

    /// <summary>
    /// 腾讯微博账号
    /// 腾讯微博账号 账号说明（未开放）
    /// </summary>
    QQ_WEIBO = 4, // QQ_WEIBO 账号

    /// <summary>
    /// 九一账号
    /// 此账号为91账号
    /// </summary>
    ND91 = 5, // 91

    /// <summary>
    /// 微信账号
    /// 微信账号 账号说明（未开放）
    /// </summary>
    WEIXIN = 6, //微信账号
    /// <summary>
    /// The third-party account types start at 11, leaving 7 to 10 unused.
    /// </summary>
    TYPE1 = 11, // 第三方账号体系1
    TYPE2 = 12, // 第三方账号体系2
    TYPE3 = 13, // 第三方账号体系3
    TYPE4 = 14, // 第三方账号体系4
    TYPE5 = 15, // 第三方账号体系5
    TYPE6 = 16, // 第三方账号体系6
    TYPE7 = 17, // 第三方账号体系7
    TYPE8 = 18, // 第三方账号体系8
    TYPE9 = 19, // 第三方账号体系9
    TYPE10 = 20, // 第三方账号体系10
}
