using System;
using LFrame.Unity.Framework.Scripts.Core;

/// <summary>
/// 广告等待
/// </summary>
public class AdvertiseMgr : Singleton<AdvertiseMgr>
{
    //广告有结果时关闭等待tip
    public Action OnWaitingTipHideEvent;
}
