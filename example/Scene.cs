// The game's scene built in code, as the Unity editor's scene, prefabs and config assets would
// hold it, with inspector values set and blank sprites for art. No game logic.
using System;
using System.Collections.Generic;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps references to the objects that Program inspects after Build, together with the helpers
/// that spawn and shoot enemies.
/// </summary>
public class Scene
{
    public Launch launch;
    public GameObject ui, cameras, sceneStart, luckBoxPrefab, unLockTip, waitingTip, wingPlaneTip, guideHintTip, videoButton;
    public Player player;
    public Collider playerCollider;
    public Transform virusRoot, bulletPool;
    public GoldSpawn goldSpawn;
    public StarRotate star;
    public MeshRenderer background;
    public ScrollRect pager;
    public EnhancedScroller scroller;
    public RectTransform pagerContent;
    public List<WeaponHint> weaponHints = new List<WeaponHint>();
    /// <summary>
    /// The enemy prefab is shared by SpawnEnemy and SpawnBoss, and is registered under the path the
    /// enemy list config loads.
    /// </summary>
    private GameObject virusPrefab;

    public static Scene Build()
    {
        var s = new Scene();
        s.launch = new GameObject("Launch").AddComponent<Launch>();
        // SceneStart, Cameras and UI are created inactive and must exist before BuildConfigs,
        // which hands them to Launch; Start waits for UI to become active.
        s.sceneStart = Child(null, "SceneStart", false);
        s.cameras = Child(null, "Cameras", false);
        s.ui = Child(null, "UI", false);
        s.BuildConfigs();

        var spawner = new GameObject("Spawner").AddComponent<Spawner>();
        // The chained assignment also sets Spawner.virusRootPos, where Enemy.SpurtEnemy parents
        // the enemies it spawns.
        s.virusRoot = spawner.virusRootPos = Child(spawner.transform, "VirusRoot").transform;
        // The player layer lets Enemy.OnTriggerEnter tell this collider apart from bullets, since
        // it ignores every non-bullet layer.
        var playerGo = new GameObject("Player") { layer = Layer.player };
        s.player = playerGo.AddComponent<Player>();
        s.playerCollider = playerGo.AddComponent<Collider>();
        s.bulletPool = Child(null, "BulletPool").transform;
        var sound = new GameObject("SoundSys");
        var soundSys = sound.AddComponent<SoundSys>();
        soundSys.audioSource = sound.AddComponent<AudioSource>();
        soundSys.clipList = new List<AudioClip>();
        // One clip per SoundType name, added in the enum's declared order.
        foreach (var name in Enum.GetNames(typeof(SoundType))) soundSys.clipList.Add(new AudioClip(name));

        s.goldSpawn = new GameObject("GoldSpawn").AddComponent<GoldSpawn>();
        s.goldSpawn.goldPrefab = Host.Prefab("Coin", false);
        var center = new GameObject("StarCenter");
        var starGo = new GameObject("Star");
        // With the center at the origin, the star orbits at a radius of 2.
        starGo.transform.position = new Vector3(2, 0, 0);
        s.star = starGo.AddComponent<StarRotate>();
        s.star.rotateCenter = center.transform;
        s.star.rotateSpeed = 90;
        s.star.revolutionSpeed = 90;
        s.star.isReturn = true;
        s.star.returnTimer = 2;
        var bg = new GameObject("Background");
        s.background = bg.AddComponent<MeshRenderer>();
        bg.AddComponent<background>();

        s.luckBoxPrefab = Host.Prefab("LuckBox");
        // A Rigidbody is needed because Program reads the box's velocity before and after slowing.
        s.luckBoxPrefab.AddComponent<Rigidbody>();
        s.luckBoxPrefab.AddComponent<Collider>();
        s.luckBoxPrefab.AddComponent<LuckBox>();
        s.BuildUI();
        return s;
    }

    private void BuildConfigs()
    {
        var enemyConfig = launch._enemyConfig = ScriptableObject.CreateInstance<EnemyConfig>();
        var abilities = new[] { EnemyPropertyType.None, EnemyPropertyType.BigMouth, EnemyPropertyType.KnightShield, EnemyPropertyType.HealthGained, EnemyPropertyType.DeathRevenge };
        for (int i = 0; i < abilities.Length; i++)
        {
            // For example, i = 1 gives id 2, 100 HP and BigMouth; only id 1 has 30 HP.
            enemyConfig.enemyInfoList.Add(new EnemyInfo { id = i + 1, hp = i == 0 ? 30 : 100, propertyType = abilities[i] });
        }

        virusPrefab = Host.Prefab("Virus");
        var enemy = virusPrefab.AddComponent<Enemy>();
        virusPrefab.AddComponent<Rigidbody>();
        virusPrefab.AddComponent<Collider>();
        // The Number text becomes child 0 of every enemy, so an ability added later is child 1.
        enemy.textNumber = Child(virusPrefab.transform, "Number").AddComponent<Text>();
        // The same path string goes into modePathList, which EnemyListConfig.Deserialize passes to
        // Resources.Load.
        Host.Register("prefab/Enemy/Virus", virusPrefab);
        launch._enemyListConfig = ScriptableObject.CreateInstance<EnemyListConfig>();
        launch._enemyListConfig.modePathList.Add("prefab/Enemy/Virus");

        var properties = launch._enemyPropertyListConfig = ScriptableObject.CreateInstance<EnemyPropertyListConfig>();
        var bigMouth = Ability<EnemyBigMouth>(properties, EnemyPropertyType.BigMouth);
        // BigMouth gets a list of two entries, each 1; DeathRevenge below gets five.
        bigMouth.enemyNumList = new List<int> { 1, 1 };
        var shield = Ability<EnemyKnightShield>(properties, EnemyPropertyType.KnightShield);
        // The shield object is a child of the ability prefab, so each copy instantiated under an
        // enemy brings its own shield.
        shield.shieldGo = Child(shield.transform, "Shield");
        shield.conditionPercent = 0.5f;
        shield.shieldPercent = 0.5f;
        Ability<EnemyHealthGained>(properties, EnemyPropertyType.HealthGained);
        var revenge = Ability<EnemyDeathRevenge>(properties, EnemyPropertyType.DeathRevenge);
        revenge.enemyNumList = new List<int> { 1, 1, 1, 1, 1 };

        launch._planeMergeConfig = ScriptableObject.CreateInstance<PlaneMergeConfig>();
        launch._planeModeListConfig = ScriptableObject.CreateInstance<PlaneModeListConfig>();
        launch._planeIconListConfig = ScriptableObject.CreateInstance<PlaneIconListConfig>();
        // Six planes, with ids 1 to 6 and a jewel award of 10 per id (id 4 gets 40); icons and
        // models are added in the same order, so list index i matches plane id i+1.
        for (int id = 1; id <= 6; id++)
        {
            launch._planeMergeConfig.planeList.Add(new PlaneMergeInfo { id = id, name = "Plane" + id, jewelAwardNum = 10 * id });
            launch._planeIconListConfig.iconList.Add(new Sprite("PlaneIcon" + id));
            var model = Host.Prefab("PlaneModel" + id);
            var particles = model.AddComponent<PlaneModeParticleControl>();
            // Every plane model gets exactly one stand particle and one game particle, as children
            // 0 and 1.
            particles.showStandList = new List<GameObject> { Child(model.transform, "StandParticle") };
            particles.gamePlayList = new List<GameObject> { Child(model.transform, "GameParticle") };
            launch._planeModeListConfig.modeList.Add(model);
        }
        launch._bulletListConfig = ScriptableObject.CreateInstance<BulletListConfig>();
        launch._bulletListConfig.bulletList.Add(Host.Prefab("Bullet"));
        launch._stageConfig = ScriptableObject.CreateInstance<StageConfig>();
        launch._weaponConfig = ScriptableObject.CreateInstance<WeaponConfig>();
        launch._taskConfig = ScriptableObject.CreateInstance<TaskConfig>();
        launch._messageTipsConfig = ScriptableObject.CreateInstance<MessageTipsConfig>();
        // Launch receives the three roots created inactive in Build.
        launch.uiMgr = ui;
        launch.cameras = cameras;
        launch.sceneStart = sceneStart;
    }

    /// <summary>Ability prefabs are saved inactive: the carrier activates them after InitData.</summary>
    private static T Ability<T>(EnemyPropertyListConfig config, EnemyPropertyType type) where T : EnemyProperty, new()
    {
        // The prefab is named after the ability type. It is listed in propertyList, which
        // EnemyPropertyListConfig.Deserialize indexes by propertyType, so the type must be set
        // here; two abilities of one type would leave only the later one in that index.
        var prefab = Host.Prefab(typeof(T).Name, false);
        var ability = prefab.AddComponent<T>();
        ability.propertyType = type;
        config.propertyList.Add(prefab);
        return ability;
    }

    private void BuildUI()
    {
        var uiMgr = ui.AddComponent<UIMgr>();
        ui.AddComponent<UIWindowMount>();
        var effects = ui.AddComponent<UIEffectMgr>();
        effects.currencyEffectList = new List<GameObject>();
        // One currency effect prefab per CurrencyType name, in enum order.
        foreach (var name in Enum.GetNames(typeof(CurrencyType))) effects.currencyEffectList.Add(Host.Prefab(name + "Effect"));
        var mainWindow = Host.Prefab("MainWindow");
        var main = mainWindow.AddComponent<MainWindow>();
        main.window = UIWindowID.Main;
        // Program reads the first child of planeStand as the model standing on it, and that
        // model's children 0 and 1 as its particles.
        main.planeStand = Child(mainWindow.transform, "PlaneStand").transform;
        Host.Register("prefab/UI/MainWindow", mainWindow);
        var playingWindow = Host.Prefab("PlayingWindow");
        playingWindow.AddComponent<NewUIWindow>().window = UIWindowID.Playing;
        Host.Register("prefab/UI/PlayingWindow", playingWindow);

        // Each tip is created inactive under the UI root and added to uiMgr.tipList, tagged with
        // its id.
        unLockTip = Tip(uiMgr, UITipId.UnLockTip);
        var unLock = unLockTip.AddComponent<UnLockTip>();
        unLockTip.AddComponent<SkinDlgAnimation>().percentText = Child(unLockTip.transform, "Percent").AddComponent<Text>();
        unLock.dlgAction = Child(unLockTip.transform, "Dlg").AddComponent<DlgAction>();
        unLock.planeImage = Child(unLockTip.transform, "PlaneImage").AddComponent<Image>();
        unLock.planeNameText = Child(unLockTip.transform, "PlaneName").AddComponent<Text>();
        unLock.awardGo = Child(unLockTip.transform, "Award");
        unLock.jewelNumText = Child(unLockTip.transform, "JewelNum").AddComponent<Text>();
        unLock.imageArray = new[] { Child(unLockTip.transform, "Merge1").AddComponent<Image>(), Child(unLockTip.transform, "Merge2").AddComponent<Image>() };
        unLock.lvText = Child(unLockTip.transform, "Lv").AddComponent<Text>();
        unLock.mergeAniGo = Child(unLockTip.transform, "MergeAni");
        // The video button is a child of the unlock tip, so it is hidden along with the tip.
        videoButton = Child(unLockTip.transform, "VideoButton");
        videoButton.AddComponent<VedioButtonAnimation>();

        waitingTip = Tip(uiMgr, UITipId.WaitingTip);
        waitingTip.AddComponent<WaitingTip>().waitCirleGo = Child(waitingTip.transform, "Circle");
        wingPlaneTip = Tip(uiMgr, UITipId.WingPlaneTip);
        wingPlaneTip.AddComponent<DlgAction>();
        wingPlaneTip.AddComponent<WingPlaneTip>();
        guideHintTip = Tip(uiMgr, UITipId.GuideHintTip);

        var playWindow = Child(ui.transform, "PlayWindow").AddComponent<PlayWindow>();
        // One WeaponHint per BuffShowType name, each with one WeaponItem per BuffType from
        // PowerShell up to but not including MaxLenth.
        foreach (var showType in Enum.GetNames(typeof(BuffShowType)))
        {
            var hint = Child(playWindow.transform, "Hint" + showType).AddComponent<WeaponHint>();
            hint.weaponList = new List<WeaponItem>();
            for (var buff = LuckBox.BuffType.PowerShell; buff < LuckBox.BuffType.MaxLenth; buff++)
            {
                var item = Child(hint.transform, buff.ToString()).AddComponent<WeaponItem>();
                item.myType = buff;
                hint.weaponList.Add(item);
            }
            weaponHints.Add(hint);
        }
        playWindow.weaponHintList = weaponHints;

        var pagerGo = Child(ui.transform, "Pager");
        pager = pagerGo.AddComponent<ScrollRect>();
        scroller = pagerGo.AddComponent<EnhancedScroller>();
        scroller.sensitivity = 1;
        var view = pagerGo.AddComponent<ScrollView>();
        var itemPrefab = Host.Prefab("Item", false);
        itemPrefab.AddComponent<Item>().text = Child(itemPrefab.transform, "Text").AddComponent<Text>();
        pagerContent = (RectTransform) Child(pagerGo.transform, "Content").transform;
        // These names must match private instance fields of ScrollView; otherwise GetField returns
        // null and the SetValue call throws.
        Inspector(view, "levelItem", itemPrefab);
        Inspector(view, "content", pagerContent);
        Inspector(view, "scroller", scroller);
    }

    private GameObject Tip(UIMgr uiMgr, UITipId id)
    {
        // A null parent leaves the object at the scene root; the active state is set before
        // parenting, and the local position is reset to zero.
        var go = Child(ui.transform, id.ToString(), false);
        var tip = go.AddComponent<NewUITip>();
        tip.tipId = id;
        (uiMgr.tipList ??= new List<NewUITip>()).Add(tip);
        return go;
    }

    private static GameObject Child(Transform parent, string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        go.transform.SetParent(parent);
        go.transform.localPosition = Vector3.zero;
        return go;
    }

    /// <summary>Sets a private serialized field, as the inspector does.</summary>
    private static void Inspector(object target, string field, object value)
    {
        target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>Steps frames until Launch has loaded and the UI has opened its main window.</summary>
    public void Start()
    {
        while (!ui.activeSelf) Host.Step();
        // The extra frame comes after UI turns active, giving the UI one frame to open its main
        // window.
        Host.Step();
    }

    /// <summary>An enemy of config id, placed as the level would place it.</summary>
    public Enemy SpawnEnemy(int id, Vector3 position)
    {
        var go = UnityEngine.Object.Instantiate(virusPrefab, position, Quaternion.identity);
        // Parented under VirusRoot, the same place Enemy.SpurtEnemy puts spawned enemies.
        go.transform.SetParent(virusRoot);
        var enemy = go.GetComponent<Enemy>();
        // Of these arguments, Enemy.InitData uses only info; GetInfo returns null for an unknown
        // id, and InitData then fails when it reads info.hp.
        enemy.InitData(launch._enemyConfig.GetInfo(id), 0, new Enemy.EnemyIndex(0, 0), 0, 0);
        return enemy;
    }

    public EnemyBoss SpawnBoss(long hp, float delay)
    {
        var go = new GameObject("Boss");
        var boss = go.AddComponent<EnemyBoss>();
        boss.prefab = virusPrefab;
        boss.delay = delay;
        boss.curHP = hp;
        // The boss has a single spawn point, a child placed at the boss's own position.
        boss.spawnPos = new[] { Child(go.transform, "SpawnPos").transform };
        boss.textNumber = Child(go.transform, "Number").AddComponent<Text>();
        return boss;
    }

    /// <summary>A pooled bullet touching target: the physics engine's trigger message.</summary>
    public void Shoot(Component target)
    {
        // The bullet layer is what makes Enemy.OnTriggerEnter accept the hit, and PoolObject.pool
        // gives Return a pool to send it to; every call makes a new bullet.
        var bullet = new GameObject("Bullet") { layer = Layer.bullet };
        bullet.transform.SetParent(bulletPool);
        bullet.AddComponent<PoolObject>().pool = bulletPool;
        target.gameObject.SendMessage("OnTriggerEnter", bullet.AddComponent<Collider>());
    }

    public int Count<T>() where T : MonoBehaviour
    {
        // FindObjectsOfType counts only active objects carrying T.
        return UnityEngine.Object.FindObjectsOfType<T>().Length;
    }
}
