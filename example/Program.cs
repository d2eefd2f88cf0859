// Plays Unity's part for the game's scripts. It builds the scene, runs Launch, presses the play
// button's switch and steps frames so that each script runs once, printing what it did.
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
    public static void Main()
    {
        // Fixes the random seed so that random picks, such as Enemy.SpurtEnemy choosing a prefab
        // from modeList, come out the same on every run.
        UnityEngine.Random.InitState(7);
        var s = Scene.Build();
        // These Launch fields are set before any frame is stepped, so whatever Launch reads from
        // them is already in place on its first frame.
        s.launch.isOpenTest = true;
        s.launch.isOpenLevelTest = true;
        s.launch.index = 1;
        s.launch.isOpenTestPlane = true;
        s.launch.planeIndex = 2;
        // SendMessage calls SetDebugState by name on every component of the Launch object, passing
        // the string as its one argument.
        s.launch.gameObject.SendMessage("SetDebugState", "0");
        // Scene.Start steps frames until the UI root becomes active, then steps one more frame.
        s.Start();
        Say("Launch", $"first entry {Launch.isFirstEnterGame}, level {SceneManager.Instance.CurLevel}, plane level {PlaneMergeMgr.Instance.GetCurPlaneLevel}, guide {GuideMgr.Instance.curGuideStep}, debug {Debugger.isDebug}, UI shown {s.ui.activeSelf}, cameras shown {s.cameras.activeSelf}, main window {MainWindow.Instance != null && MainWindow.Instance.gameObject.activeInHierarchy}, analytics sent {Analytics.AnalyticsService.sent.Count}");
        s.launch.gameObject.SendMessage("ShowSceneStartObject");
        Say("Launch", $"scene start shown {s.sceneStart.activeSelf}");

        SceneManager.Instance.isPlaying = true;
        // The boss starts with 30 HP and a delay of 1, and is built directly rather than through
        // InitData.
        var boss = s.SpawnBoss(30, 1);
        // Runs just past two delays, so the minion count reflects what the boss has spawned by
        // then.
        Host.Run(2.1f);
        Say("EnemyBoss", $"minions after 2.1 s: {s.Count<Enemy>()}");
        for (int i = 0; i < 3; i++)
        {
            // Each shot is a new bullet whose trigger message reaches the boss; the printed damage
            // is the player's current fire power.
            s.Shoot(boss);
            Say("EnemyBoss", $"hit for {s.player.GetFirePower}, HP text {boss.textNumber.text}");
        }
        Host.Step();
        Say("EnemyBoss", $"level passed: level {SceneManager.Instance.CurLevel}, playing {SceneManager.Instance.isPlaying}");

        // Play is switched back on because the level pass above reports whether it is still
        // playing.
        SceneManager.Instance.isPlaying = true;
        // Later counts are printed as differences from this baseline, so enemies left from earlier
        // sections do not show up in them.
        int before = SceneManager.Instance.EnemyNum;
        // Config id 2 is the BigMouth enemy, because Scene.BuildConfigs gives entry i the id i+1
        // and abilities[1] is BigMouth.
        var bigMouth = s.SpawnEnemy(2, new Vector3(0, 3, 0));
        Host.Run(1.05f);
        Say("EnemyBigMouth", $"spurted {SceneManager.Instance.EnemyNum - before} enemies after firstTime");
        // Halves the speed percentage, so the next count shows the spurting while enemies are
        // slowed.
        s.player.SetVelocityPercent(0.5f);
        Host.Run(2.1f);
        Say("EnemyBigMouth", $"while slowed: {SceneManager.Instance.EnemyNum - before} in all");
        s.player.SetVelocityPercent(1);
        // Removes the BigMouth enemy so that it stops adding enemies while the later sections run.
        UnityEngine.Object.Destroy(bigMouth.gameObject);

        // Id 5 is the DeathRevenge enemy with 100 HP.
        var revenge = s.SpawnEnemy(5, Vector3.zero);
        before = SceneManager.Instance.EnemyNum;
        for (int i = 0; i < 10; i++) s.Shoot(revenge);
        // One frame is stepped so the Destroy of the broken parent takes effect before anything is
        // counted.
        Host.Step();
        // Adding 1 restores the enemy that Enemy.OnTriggerEnter subtracted with AddEnemyNum(-1)
        // when the parent broke, which leaves the number of children.
        Say("EnemyDeathRevenge", $"broke into {SceneManager.Instance.EnemyNum - before + 1} children, EnemyTotalNum {Spawner.Instance.EnemyTotalNum}");

        // Id 4 is the HealthGained enemy, which starts at 100 HP; that starting value is the cap
        // the last message mentions.
        var healer = s.SpawnEnemy(4, Vector3.zero);
        s.Shoot(healer);
        s.Shoot(healer);
        Say("EnemyHealthGained", $"HP after two hits {healer.curHP}");
        Host.Run(2.05f);
        Say("EnemyHealthGained", $"HP after one cdTime {healer.curHP}");
        Host.Run(12);
        Say("EnemyHealthGained", $"HP 12 s later {healer.curHP}, capped at its start HP");

        // Id 3 is the KnightShield enemy, configured with conditionPercent 0.5 and shieldPercent
        // 0.5.
        var knight = s.SpawnEnemy(3, Vector3.zero);
        for (int i = 0; i < 5; i++) s.Shoot(knight);
        Host.Step();
        // Child 0 of every enemy is the Number text from the virus prefab, so the ability that
        // InitData instantiated under the enemy is child 1.
        var shieldGo = knight.transform.GetChild(1).GetComponent<EnemyKnightShield>().shieldGo;
        Say("EnemyKnightShield", $"HP {knight.curHP}: shield up {shieldGo.activeSelf}, shieldHp {knight.shieldHp}");
        // While the shield is up, Enemy.OnTriggerEnter takes these hits from shieldHp only and
        // leaves curHP as it is.
        for (int i = 0; i < 5; i++) s.Shoot(knight);
        Say("EnemyKnightShield", $"after 5 hits: HP {knight.curHP}, shield up {shieldGo.activeSelf}");

        s.scroller.OnItemChangedEvent += index => Say("EnhancedScroller", $"item changed to {index}");
        // Reading GetChild(39) assumes the pager content holds at least 40 items.
        Say("ScrollView", $"{s.pagerContent.childCount} items, last reads {s.pagerContent.GetChild(39).GetComponent<Item>().text.text}");
        // The key is pressed and then a frame is stepped, so that any Update polling the key sees
        // it during that frame.
        Host.PressKey(KeyCode.L);
        Host.Step();
        s.scroller.pageTo(39);
        Host.Run(0.3f);
        Say("EnhancedScroller", $"position {s.pager.horizontalNormalizedPosition:0.###}");
        Host.PressKey(KeyCode.K);
        Host.Step();
        // Imitates a drag: it begins, jumps the scroll position to the far end, and ends there.
        s.scroller.OnBeginDrag(new PointerEventData());
        s.pager.horizontalNormalizedPosition = 1;
        s.scroller.OnEndDrag(new PointerEventData());

        // The coin effect runs for exactly one second; coins are then counted once right away and
        // once after their lifetime.
        s.goldSpawn.SetPlayGoldEffectState(true);
        Host.Run(1);
        s.goldSpawn.SetPlayGoldEffectState(false);
        Say("GoldSpawn", $"coins after 1 s: {s.goldSpawn.transform.childCount}");
        Host.Run(3.1f);
        Say("GoldSpawn", $"coins 3 s later: {s.goldSpawn.transform.childCount}");

        var box = UnityEngine.Object.Instantiate(s.luckBoxPrefab, new Vector3(0, 5, 0), Quaternion.identity);
        while (box.transform.position.y > 0.5f) Host.Step();
        Say("LuckBox", $"fell to {box.transform.position}");
        // Imitates the physics trigger between the box and the player's collider.
        box.SendMessage("OnTriggerEnter", s.playerCollider);
        // Collects every weapon item still active in the hierarchy across all hints, labelled with
        // the name of its parent hint.
        var shown = s.weaponHints.SelectMany(h => h.weaponList).Where(w => w.gameObject.activeInHierarchy).Select(w => w.myType + " in " + w.transform.parent.gameObject.name);
        Say("LuckBox", $"granted and hinted: {string.Join(", ", shown)}, fire power {s.player.GetFirePower}");
        Host.Step();
        Say("LuckBox", $"box destroyed {box.transform.parent == null && s.Count<LuckBox>() == 0}");
        box = UnityEngine.Object.Instantiate(s.luckBoxPrefab, new Vector3(0, 5, 0), Quaternion.identity);
        // The velocity is read before slowing, so that the two values can be compared.
        var velocity = box.GetComponent<Rigidbody>().velocity;
        s.player.SetVelocityPercent(0.5f);
        Say("LuckBox", $"slowed from {velocity} to {box.GetComponent<Rigidbody>().velocity}");
        s.player.SetVelocityPercent(1);
        // One frame after the screen is cleared, the remaining LuckBox components are counted.
        s.player.ClearScreen();
        Host.Step();
        Say("LuckBox", $"after clear screen: {s.Count<LuckBox>()} boxes");

        s.weaponHints[0].HintAnimationByType(LuckBox.BuffType.Laser);
        Host.Run(0.3f);
        Say("WeaponHint", $"shown: {string.Join(", ", s.weaponHints[0].weaponList.Where(w => w.gameObject.activeSelf).Select(w => w.myType + " at scale " + w.transform.localScale.x))}");

        NewUIWindow.Create("PlayingWindow");
        UIWindowMount.ChangeWindows(UIWindowID.Playing, "PlayingWindow");
        Say("UIWindowMount", $"Playing shown, main window shown {MainWindow.Instance.gameObject.activeSelf}");
        UIWindowMount.ChangeWindows(UIWindowID.Main, "MainWindow");
        Say("UIWindowMount", $"back to main window {MainWindow.Instance.gameObject.activeSelf}");

        UIMgr.Instance.ShowTip(UITipId.UnLockTip, new Params.Params(4));
        var tip = s.unLockTip.GetComponent<UnLockTip>();
        Say("UnLockTip", $"{tip.planeNameText.text} {tip.lvText.text}, award {tip.jewelNumText.text}, unlocked {s.unLockTip.GetComponent<SkinDlgAnimation>().percentText.text}");
        Host.Run(0.7f);
        Say("VedioButtonAnimation", $"scale 0.7 s into the pulse {s.videoButton.transform.localScale.x:0.##}");
        // Starts the video-award flow; the waiting tip is checked before any frame passes.
        tip.Btn_OnVedioAwardClick();
        Say("WaitingTip", $"shown {s.waitingTip.activeSelf} while the ad network answers");
        // One frame is stepped so the ad result comes back before jewels and tips are inspected.
        Host.Step();
        Say("UnLockTip", $"not rewarded: jewels {PlayerPrefs.GetInt("Key_Currency_Jewel")}, tip shown {s.unLockTip.activeSelf}, waiting tip shown {s.waitingTip.activeSelf}, guide hint shown {s.guideHintTip.activeSelf}");
        Say("PlaneModeParticleControl", $"stand model {MainWindow.Instance.planeStand.GetChild(0).gameObject.name}: stand particle on {MainWindow.Instance.planeStand.GetChild(0).GetChild(0).gameObject.activeSelf}, game particle on {MainWindow.Instance.planeStand.GetChild(0).GetChild(1).gameObject.activeSelf}");
        Host.Run(3.7f);
        Say("VedioButtonAnimation", $"no pulse once the tip is hidden: scale {s.videoButton.transform.localScale.x:0.##}");

        UIMgr.Instance.ShowTip(UITipId.WaitingTip);
        Host.Run(0.6f);
        Say("WaitingTip", $"spinner after 0.6 s {s.waitingTip.GetComponent<WaitingTip>().waitCirleGo.activeSelf}");
        Host.Run(2.5f);
        Say("WaitingTip", $"shown after 3 s {s.waitingTip.activeSelf}");

        UIMgr.Instance.ShowTip(UITipId.WingPlaneTip);
        Say("WingPlaneTip", $"opening from scale {s.wingPlaneTip.transform.localScale.x}");
        Host.Run(0.3f);
        Say("WingPlaneTip", $"open at scale {s.wingPlaneTip.transform.localScale.x:0.##}");

        var starStart = s.star.transform.position;
        var spin = s.star.transform.localEulerAngles.z;
        // The orbit speed is stored now so it can be compared after returnTimer (2) has elapsed.
        var speed = s.star.revolutionSpeed;
        Host.Run(1);
        Say("StarRotate", $"spun {s.star.transform.localEulerAngles.z - spin:0} degrees in 1 s, orbited from {starStart} to {s.star.transform.position}");
        Host.Run(1);
        Say("StarRotate", $"orbit speed {speed}, {s.star.revolutionSpeed} a returnTimer later");

        Host.Run(1);
        Say("background", $"texture offset {s.background.material.mainTextureOffset}");
        float last;
        // Steps until the texture offset x drops below its previous value, which marks the wrap;
        // last keeps the highest value reached.
        do
        {
            last = s.background.material.mainTextureOffset.x;
            Host.Step();
        } while (s.background.material.mainTextureOffset.x >= last);
        Say("background", $"scrolled past HorMax to {last:0.##}, then wrapped to {s.background.material.mainTextureOffset.x:0.##}");
    }

    private static void Say(string script, string what)
    {
        // Prints one line in the form "script: what".
        Console.WriteLine($"{script}: {what}");
    }
}
