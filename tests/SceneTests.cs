/*
 * Checks scene-level scripts against the host's clock: Launch's test switches and load order, the
 * luck box's fall and buff, coin effects, plane model particles, the orbiting star and the
 * scrolling background. Tests that read counts after Destroy or a message step the host first,
 * since destruction waits for the end of the frame.
 */
using System.Linq;
using Analytics;
using StandIn;
using UnityEngine;
using Xunit;

public class SceneTests : GameTest
{
    [Fact]
    public void LaunchAppliesTestSwitchesLoadsInOrderThenShowsTheUI()
    {
        s.launch.isOpenTest = s.launch.isOpenLevelTest = s.launch.isOpenTestPlane = true;
        s.launch.index = 5;
        s.launch.planeIndex = 3;
        // SetDebugState with "0" ends with Debugger.isDebug true; with "1", in the next test, it
        // ends false.
        s.launch.gameObject.SendMessage("SetDebugState", "0");
        // One step sets the first-entry flag and skips the guide to Finish; three more load level
        // 5, while the UI stays hidden until s.Start.
        Host.Step();
        Assert.True(Launch.isFirstEnterGame);
        Assert.Equal(1, PlayerPrefs.GetInt("Key_MergePlane_FirstEnterGame"));
        Assert.Equal((int) GuideStep.Finish, PlayerPrefs.GetInt("Key_GuideStep"));
        Host.Step();
        Host.Step();
        Host.Step();
        Assert.Equal(5, SceneManager.Instance.CurLevel);
        Assert.Null(s.launch._enemyListConfig.modeList);
        Assert.False(s.ui.activeSelf);

        s.Start();
        Assert.True(s.cameras.activeSelf);
        Assert.True(MainWindow.Instance.gameObject.activeInHierarchy);
        Assert.Equal(new[] { "CurMaxPlaneLevel=3", "CurMaxLevel=5" }, AnalyticsService.sent.Select(p => p.Key + "=" + p.Value));
        Assert.True(Debugger.isDebug);
        // Test mode starts gold at 1000000, so adding 1 stores 1000001.
        CurrencyMgr.Instance.AddCurrency(CurrencyType.Gold, 1);
        Assert.Equal(1000001, PlayerPrefs.GetInt("Key_Currency_Gold"));
        Assert.False(s.sceneStart.activeSelf);
        s.launch.gameObject.SendMessage("ShowSceneStartObject");
        Assert.True(s.sceneStart.activeSelf);
    }

    [Fact]
    public void LaunchIgnoresTheTestSwitchesWithoutTheMasterSwitch()
    {
        PlayerPrefs.SetInt("Key_MergePlane_FirstEnterGame", 1);
        s.launch.isOpenLevelTest = s.launch.isOpenTestPlane = true;
        s.launch.index = 5;
        s.launch.planeIndex = 3;
        s.launch.gameObject.SendMessage("SetDebugState", "1");
        s.Start();
        // Without isOpenTest the level and plane switches do nothing: level 1, plane 1, guide at
        // its first step, and gold at 0 before the added 1.
        Assert.False(Launch.isFirstEnterGame);
        Assert.Equal(1, SceneManager.Instance.CurLevel);
        Assert.Equal(1, PlaneMergeMgr.Instance.GetCurPlaneLevel);
        Assert.Equal(GuideStep.One_FirstPlayGame, GuideMgr.Instance.curGuideStep);
        Assert.False(Debugger.isDebug);
        CurrencyMgr.Instance.AddCurrency(CurrencyType.Gold, 1);
        Assert.Equal(1, PlayerPrefs.GetInt("Key_Currency_Gold"));
    }

    [Fact]
    public void LuckBoxFallsGrantsOneBuffOnThePlayersTouchAndIsDestroyed()
    {
        s.Start();
        SceneManager.Instance.isPlaying = true;
        var box = Object.Instantiate(s.luckBoxPrefab, new Vector3(0, 5, 0), Quaternion.identity);
        Host.Run(1);
        // From y 5 to about 2 in one second is a fall of about 3 per second, rounded to one
        // decimal.
        Assert.Equal(2, box.transform.position.y, 1);

        box.SendMessage("OnTriggerEnter", s.playerCollider);
        // The second touch must not grant a second buff; Assert.Single below checks that only one
        // hint item is active.
        box.SendMessage("OnTriggerEnter", s.playerCollider);
        Host.Step();
        var shown = s.weaponHints.SelectMany(h => h.weaponList).Where(w => w.gameObject.activeInHierarchy).ToArray();
        var hinted = Assert.Single(shown);
        var isWeapon = hinted.myType <= LuckBox.BuffType.DoubleFire;
        // Types up to DoubleFire are weapons and appear under HintLeft; the rest go under
        // HintNormal.
        Assert.Equal(isWeapon ? "HintLeft" : "HintNormal", hinted.transform.parent.gameObject.name);
        Assert.Equal(0, s.Count<LuckBox>());
    }

    [Fact]
    public void LuckBoxIgnoresTouchesOutsidePlayAndFollowsClearScreenAndSlowdown()
    {
        s.Start();
        var box = Object.Instantiate(s.luckBoxPrefab, new Vector3(0, 5, 0), Quaternion.identity);
        // isPlaying is left off here, so the touch leaves the box in place.
        box.SendMessage("OnTriggerEnter", s.playerCollider);
        Host.Step();
        Assert.Equal(1, s.Count<LuckBox>());

        var body = box.GetComponent<Rigidbody>();
        var velocity = body.velocity;
        s.player.SetVelocityPercent(0.5f);
        Assert.Equal(velocity.y / 2, body.velocity.y, 3);
        s.player.ClearScreen();
        Host.Step();
        Assert.Equal(0, s.Count<LuckBox>());
    }

    [Fact]
    public void GoldSpawnPlaysCoinsWhileOnAndEachGoesAfterThreeSeconds()
    {
        s.goldSpawn.SetPlayGoldEffectState(true);
        Host.Run(0.5f);
        int coins = s.goldSpawn.transform.childCount;
        // The count is random but seeded in GameTest, between 3 and 5 for half a second of
        // spawning.
        Assert.InRange(coins, 3, 5);
        s.goldSpawn.SetPlayGoldEffectState(false);
        Host.Run(0.5f);
        Assert.Equal(coins, s.goldSpawn.transform.childCount);
        // The last coin, made by 0.5 s, is at least 3.1 s old at 3.6 s, so every three-second coin
        // is gone.
        Host.Run(2.6f);
        Assert.Equal(0, s.goldSpawn.transform.childCount);
    }

    [Fact]
    public void PlaneModelParticlesFollowTheMode()
    {
        var model = Object.Instantiate(s.launch._planeModeListConfig.GetPlaneMode(1));
        var particles = model.GetComponent<PlaneModeParticleControl>();
        // Each mode shows the first item of one list and hides the first item of the other.
        particles.ParticleControl(ShowParticleType.ShowStand);
        Assert.False(particles.showStandList[0].activeSelf);
        Assert.True(particles.gamePlayList[0].activeSelf);
        particles.ParticleControl(ShowParticleType.PlayGame);
        Assert.True(particles.showStandList[0].activeSelf);
        Assert.False(particles.gamePlayList[0].activeSelf);
    }

    [Fact]
    public void StarSpinsOrbitsAndReversesItsOrbitEveryReturnTimer()
    {
        Host.Run(1);
        // One second gives a 90 degree spin and an orbit position of (0, 2); the orbit speed then
        // flips sign every two seconds, to -90 by 2.1 s and back by 4.1 s.
        Assert.Equal(90, s.star.transform.localEulerAngles.z, 0);
        Assert.Equal(0, s.star.transform.position.x, 1);
        Assert.Equal(2, s.star.transform.position.y, 1);
        Host.Run(1.1f);
        Assert.Equal(-90, s.star.revolutionSpeed);
        Host.Run(2);
        Assert.Equal(90, s.star.revolutionSpeed);
    }

    [Fact]
    public void BackgroundScrollsItsTextureAndWrapsPastTheMaximum()
    {
        Host.Run(0.5f);
        Assert.Equal(0.5f, s.background.material.mainTextureOffset.x, 2);
        // At 2.2 s the y offset reads 1.13 after wrapping past its maximum.
        Host.Run(1.7f);
        Assert.Equal(1.13f, s.background.material.mainTextureOffset.y, 2);
    }
}
