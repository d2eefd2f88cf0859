/*
 * Boot sequence: Start waits for LoadingData, which records whether this is the first launch,
 * applies the test switches, then loads each manager and deserializes each config, one step per
 * frame. Only after that are the UI and cameras enabled, the current plane level and level sent to
 * statistics, and the debug flag copied to Debugger. The Inspector test switches and the
 * planeIndex and index values are passed to the managers. With the master switch off, the
 * sub-switches are forced off first.
 */
using System.Collections;
using System.Collections.Generic;
using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

public class Launch : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key whose absence or value 0 marks the first launch.
    /// </summary>
    private static readonly string Key_MergePlane_FirstEnterGame = "Key_MergePlane_FirstEnterGame";

    [Header("总测试开关")] public bool isOpenTest;
    [Header("是否开启测试路段")] public bool isOpenLevelTest;
    [Header("测试路段index")] public int index;
    [Header("是否开始测试飞机模式")] public bool isOpenTestPlane;
    [Header("测试飞机等级")] public int planeIndex;
    
    private bool isDebug;

    //场景开始
    public GameObject sceneStart;

    public GameObject uiMgr;

    public GameObject cameras;
    
    public static Launch Instance;

    //章节
    public StageConfig _stageConfig;

    //病毒
    public EnemyConfig _enemyConfig;

    //病毒列表
    public EnemyListConfig _enemyListConfig;
    //病毒的武器列表
    public EnemyPropertyListConfig _enemyPropertyListConfig;

    //飞机
    public PlaneMergeConfig _planeMergeConfig;

    //飞机模型
    public PlaneModeListConfig _planeModeListConfig;

    //飞机图标
    public PlaneIconListConfig _planeIconListConfig;

    [Header("子弹预设")] 
    public BulletListConfig _bulletListConfig;

    //武器
    public WeaponConfig _weaponConfig;

    //任务
    public TaskConfig _taskConfig;

    //登录提示
    public MessageTipsConfig _messageTipsConfig;

    /// <summary>
    /// 判断游戏首次进入——新手引导阶段会立刻设置这个为false
    /// </summary>
    public static bool isFirstEnterGame;

    void Awake()
    {
        Instance = this;
    }

    #region 测试
    /// <summary>
    /// 预处理数据
    /// </summary>
    void PretreatmentData()
    {
        // Runs before the managers load, so they receive the cleared flags. With testing on, the
        // guide is marked finished instead.
        if (!isOpenTest)
        {
            isOpenTestPlane = false;
            isOpenLevelTest = false;
        }
        else
        {
            //开启测试——跳过引导
            GuideMgr.Instance.SetGuideState(GuideStep.Finish);
        }
    }

    #endregion

    IEnumerator Start()
    {
        yield return StartCoroutine(LoadingData());
        //显示UI
        uiMgr.SetActive(true);
        cameras.SetActive(true);

        StatisticsData.Instance.SendData(StatisticsID.CurMaxPlaneLevel, PlaneMergeMgr.Instance.GetCurPlaneLevel);
        StatisticsData.Instance.SendData(StatisticsID.CurMaxLevel, SceneManager.Instance.CurLevel);
        // Copied only once here, so SetDebugState calls made after Start has finished no longer
        // reach Debugger.
        Debugger.isDebug = isDebug;
    }

    IEnumerator LoadingData()
    {
        //游戏首次进入判断
        if (PlayerPrefs.GetInt(Key_MergePlane_FirstEnterGame, 0) == 0)
        {
            isFirstEnterGame = true;
            // Saved right away, so every later launch reads 1 and sets isFirstEnterGame to false.
            PlayerPrefs.SetInt(Key_MergePlane_FirstEnterGame, 1);
        }
        else
        {
            isFirstEnterGame = false;
        }

        //预处理数据
        PretreatmentData();

        //货币数量
        CurrencyMgr.Instance.LoadingData(1000000, isOpenTest);

        // Each yield gives one loading step its own frame.
        yield return null;

        //飞机
        PlaneMergeMgr.Instance.LoadingData(planeIndex, isOpenTestPlane);

        yield return null;

        //道具配置
        MergeMgr.Instance.LoadingData(isOpenTestPlane);

        yield return null;

        //关卡
        SceneManager.Instance.LoadingData(index, isOpenLevelTest);

        yield return null;

        //病毒
        _enemyListConfig.Deserialize();

        yield return null;

        //病毒武器
        _enemyPropertyListConfig.Deserialize();

        yield return null;

        //系统计时器
        TimerMgr.Instance.LoadTimersData();

        yield return null;
        //签到
        SignInMgr.Instance.InitData();

        yield return null;

        //任务
        TaskMgr.Instance.LoadTaskData();

        yield return null;

        //新手引导
        GuideMgr.Instance.LoadingData();

        yield return null;

        //子弹列表
        _bulletListConfig.Deserialize();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// 测试接口——显示开始场景对象
    /// </summary>
    public void ShowSceneStartObject()
    {
        sceneStart.gameObject.SetActive(true);
    }

    /// <summary>
    /// 设置是否处于debug状态
    /// </summary>
    public void SetDebugState(string state)
    {
        // Only the exact string "0" enables debug; any other value, including null, disables it.
        if (state == "0")
        {
            isDebug = true;
        }
        else
        {
            isDebug = false;
        }
    }
}
