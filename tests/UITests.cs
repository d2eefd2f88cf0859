/*
 * Exercises the UI scripts after s.Start: the page scroller's events for keys, calls and drags,
 * window switching by ID, the unlock tip's display, payouts and guide hints, and the timed
 * animations of the video button, waiting tip, weapon hint and wing plane tip. Page changes are
 * collected from OnItemChangedEvent, so the asserted list also shows which requests raised no
 * event.
 */
using System.Collections.Generic;
using Ads;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class UITests : GameTest
{
    [Fact]
    public void PagerFillsFortyItemsAndPagesByKeysAndDrag()
    {
        s.Start();
        var changes = new List<int>();
        s.scroller.OnItemChangedEvent += changes.Add;
        Assert.Equal(40, s.pagerContent.childCount);
        // Items are labelled with their index, 0 to 39.
        Assert.Equal("39", s.pagerContent.GetChild(39).GetComponent<Item>().text.text);

        // L pages forward and K back, giving events 1 then 0.
        Host.PressKey(KeyCode.L);
        Host.Step();
        Host.PressKey(KeyCode.K);
        Host.Step();
        s.scroller.pageTo(20);
        Host.Run(0.3f);
        Assert.Equal(s.pager.horizontalNormalizedPosition, s.scroller.horizontalNormalizedPosition);
        // Page 20 of 0 to 39 sits at 20 / 39 ≈ 0.513 of the scroll, inside 0.5 to 0.55, and after
        // 0.3 s the pager's scroll matches the scroller's.
        Assert.InRange(s.pager.horizontalNormalizedPosition, 0.5f, 0.55f);
        s.scroller.OnBeginDrag(new PointerEventData());
        s.pager.horizontalNormalizedPosition -= 0.05f;
        // Ending a drag 0.05 to the left reports page 16.
        s.scroller.OnEndDrag(new PointerEventData());
        Assert.Equal(new List<int> { 1, 0, 20, 16 }, changes);
    }

    [Fact]
    public void PagerReachesTheLastPageAndRejectsPagesPastIt()
    {
        s.Start();
        var changes = new List<int>();
        s.scroller.OnItemChangedEvent += changes.Add;
        s.scroller.pageTo(39);
        s.scroller.pageTo(40);
        s.scroller.pageTo(-3);
        s.scroller.pageTo(38);
        Host.PressKey(KeyCode.L);
        Host.Step();
        Host.PressKey(KeyCode.L);
        Host.Step();
        s.scroller.pageTo(30);
        s.scroller.OnBeginDrag(new PointerEventData());
        s.pager.horizontalNormalizedPosition = 1;
        s.scroller.OnEndDrag(new PointerEventData());
        // 39 is reached, 40 raises nothing, -3 gives 0, 38 and then L reach 39, a second L at the
        // last page raises nothing, 30 is reached, and a drag to 1 ends on 39.
        Assert.Equal(new List<int> { 39, 0, 38, 39, 30, 39 }, changes);
    }

    [Fact]
    public void WindowsAreCreatedMountedAndSwitchedOneAtATime()
    {
        s.Start();
        var main = MainWindow.Instance;
        Assert.True(main.gameObject.activeInHierarchy);
        Assert.NotNull(main.transform.parent.GetComponent<UIWindowMount>());

        var playing = NewUIWindow.Create("PlayingWindow");
        UIWindowMount.ChangeWindows(UIWindowID.Playing, "");
        Assert.True(playing.gameObject.activeSelf);
        Assert.False(main.gameObject.activeSelf);

        UIWindowMount.Mount(UIWindowID.Main, NewUIWindow.Create("PlayingWindow"));
        // A second window mounted under Main does not replace the first: the original MainWindow
        // is the one shown.
        UIWindowMount.ChangeWindows(UIWindowID.Main, "");
        Assert.True(main.gameObject.activeSelf);
        Assert.False(playing.gameObject.activeSelf);
    }

    [Fact]
    public void UnLockTipShowsThePlaneAndCommonGetPaysOnce()
    {
        s.launch.isOpenTest = true;
        s.Start();
        UIMgr.Instance.ShowTip(UITipId.UnLockTip, new Params.Params(4));
        var tip = s.unLockTip.GetComponent<UnLockTip>();
        Assert.Equal("Plane4", tip.planeNameText.text);
        Assert.Equal("x40", tip.jewelNumText.text);
        Assert.Equal("Lv.4", tip.lvText.text);
        // Plane 4 shows the icon named PlaneIcon3 and a jewel award of 40.
        Assert.Equal("PlaneIcon3", tip.imageArray[0].sprite.name);
        Assert.Equal("66%", s.unLockTip.GetComponent<SkinDlgAnimation>().percentText.text);
        Assert.True(tip.awardGo.activeSelf);

        tip.Btn_OnCommonGetClick();
        // Test mode's 1000000 jewels plus the award of 40; the tip closes, and plane model 4 and a
        // jewel effect are placed under the main window.
        Assert.Equal(1000040, PlayerPrefs.GetInt("Key_Currency_Jewel"));
        Assert.False(s.unLockTip.activeSelf);
        Assert.Equal("PlaneModel4(Clone)", MainWindow.Instance.planeStand.GetChild(0).gameObject.name);
        Assert.Equal("JewelEffect(Clone)", MainWindow.Instance.transform.GetChild(1).gameObject.name);
        Assert.True(s.guideHintTip.activeSelf);
    }

    [Theory]
    [InlineData(true, 1000080)]
    [InlineData(false, 1000040)]
    public void UnLockTipVideoPaysTwiceOnlyWhenRewarded(bool rewarded, int jewels)
    {
        s.launch.isOpenTest = true;
        s.Start();
        UIMgr.Instance.ShowTip(UITipId.UnLockTip, new Params.Params(4));
        RewardedVideo.willReward = rewarded;
        s.unLockTip.GetComponent<UnLockTip>().Btn_OnVedioAwardClick();
        Assert.True(s.waitingTip.activeSelf);
        // The balance reads 0 until the ad answers on the next step; then it is 1000000 plus 40,
        // doubled to 80 only when rewarded.
        Assert.Equal(0, PlayerPrefs.GetInt("Key_Currency_Jewel"));
        Host.Step();
        Assert.Equal(jewels, PlayerPrefs.GetInt("Key_Currency_Jewel"));
        Assert.False(s.unLockTip.activeSelf);
        Assert.False(s.waitingTip.activeSelf);
    }

    [Fact]
    public void UnLockTipTriggersEachGuideStageOnceByPlaneIdAfterTheGuide()
    {
        s.Start();
        // Before the guide finishes no stage hint shows; afterwards plane 2 and plane 6 each show
        // one, plane 3 none, and only the turntable stage is saved as done.
        Unlock(6);
        Assert.False(s.guideHintTip.activeSelf);
        GuideMgr.Instance.SetGuideState(GuideStep.Finish);
        Unlock(2);
        Assert.True(s.guideHintTip.activeSelf);
        s.guideHintTip.SetActive(false);
        Unlock(3);
        Assert.False(s.guideHintTip.activeSelf);
        Unlock(6);
        Assert.True(s.guideHintTip.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Key_GuideStage_LuckyTurnTable"));
        Assert.Equal(0, PlayerPrefs.GetInt("Key_GuideStage_FirstShopBuy"));
    }

    private void Unlock(int planeId)
    {
        UIMgr.Instance.ShowTip(UITipId.UnLockTip, new Params.Params(planeId));
        s.unLockTip.GetComponent<UnLockTip>().Btn_OnCommonGetClick();
    }

    [Fact]
    public void VideoButtonPulsesEveryThreeSecondsWhileEnabled()
    {
        s.Start();
        UIMgr.Instance.ShowTip(UITipId.UnLockTip, new Params.Params(2));
        Host.Run(0.7f);
        // The pulse peaks at 1.3 at 0.7 s and again three seconds later; once the tip is hidden it
        // rests at 1.
        Assert.Equal(1.3f, s.videoButton.transform.localScale.x, 2);
        Host.Run(3);
        Assert.Equal(1.3f, s.videoButton.transform.localScale.x, 2);
        s.unLockTip.SetActive(false);
        Host.Run(6);
        Assert.Equal(1f, s.videoButton.transform.localScale.x, 2);
    }

    [Fact]
    public void WaitingTipShowsItsSpinnerLateAndHidesOnTheAdAnswerOrAfterThreeSeconds()
    {
        s.Start();
        UIMgr.Instance.ShowTip(UITipId.WaitingTip);
        var spinner = s.waitingTip.GetComponent<WaitingTip>().waitCirleGo;
        // The spinner appears between 0.4 and 0.6 s, and the tip closes itself between 2.9 and 3.1
        // s.
        Host.Run(0.4f);
        Assert.False(spinner.activeSelf);
        Host.Run(0.2f);
        Assert.True(spinner.activeSelf);
        Host.Run(2.3f);
        Assert.True(s.waitingTip.activeSelf);
        Host.Run(0.2f);
        Assert.False(s.waitingTip.activeSelf);

        UIMgr.Instance.ShowTip(UITipId.WaitingTip);
        // An ad answer closes the tip one step later, well before three seconds.
        AdControl.Instance.ShowAd(AdLocation.Revive);
        Host.Step();
        Assert.False(s.waitingTip.activeSelf);
    }

    [Fact]
    public void WeaponHintShowsAndAnimatesOnlyTheMatchingItem()
    {
        s.Start();
        var hint = s.weaponHints[0];
        hint.HintAnimationByType(LuckBox.BuffType.Laser);
        var laser = hint.weaponList[1].transform;
        // The matching item starts at scale 0 and grows to 1 within 0.3 s; every other item is
        // hidden.
        Assert.Equal(0f, laser.localScale.x);
        Host.Run(0.3f);
        Assert.Equal(1f, laser.localScale.x, 3);
        foreach (var item in hint.weaponList)
        {
            Assert.Equal(item.myType == LuckBox.BuffType.Laser, item.gameObject.activeSelf);
        }
    }

    [Fact]
    public void WingPlaneTipOpensWithItsAnimation()
    {
        s.Start();
        UIMgr.Instance.ShowTip(UITipId.WingPlaneTip);
        Assert.Equal(0f, s.wingPlaneTip.transform.localScale.x);
        Host.Run(0.15f);
        Assert.InRange(s.wingPlaneTip.transform.localScale.x, 0.3f, 0.7f);
        Host.Run(0.2f);
        // The scale is exactly 1 at 0.35 s, so the opening ends at full size, not just near it.
        Assert.Equal(1f, s.wingPlaneTip.transform.localScale.x);
    }
}
