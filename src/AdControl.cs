/*
 * Plays a rewarded video for a location. When the video reports its result, the result is sent
 * through eventDic under the EventCode with the same numeric value as the location, and
 * AdvertiseMgr's waiting-tip hide event is raised.
 */
using Ads;
using LFrame.Unity.Framework.Scripts.Core;

/// <summary>
/// 激励视频：结果按同值的EventCode发出，并关闭等待tip
/// </summary>
public class AdControl : Singleton<AdControl>
{
    public EventDic eventDic = new EventDic();

    public void ShowAd(AdLocation location)
    {
        RewardedVideo.Show(location.ToString(), isSuccess =>
        {
            eventDic.SendEvent((EventCode) location, isSuccess);
            AdvertiseMgr.Instance.OnWaitingTipHideEvent?.Invoke();
        });
    }
}
