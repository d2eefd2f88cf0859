using UnityEngine;

/// <summary>
/// 界面类型
/// </summary>
public enum UIDlgId
{
    None=0,
    ShopDlg=1,//商店界面
    PassDlg=2,  //通关界面
    SignInDlg=3,//签到界面
    AddSpeedDlg=4,//加速界面
    OffLineDlg=5,//离线界面
    SkinDlg=6,//换肤界面
    TaskDlg=7,//任务界面
    ReviveDlg=8,//继续游戏界面
    DefeateDlg=9,//失败界面
    SuccessDlg=10,//成功界面
    FeatureDlg = 11,//碎片合成页面
    AirDropBoxDlg = 12,   //空投箱子界面
    TurnTableDlg = 13,    //转盘界面
    TimePropDlg=14,       //时间道具页面
    SettingDlg = 15,    //设置页面
    LuckDrawDlg = 16,    //抽卡页面
    AdditionalDlg = 17, //对应假面情报局情报的弹窗
    

}

/// <summary>
/// 广告位
/// </summary>
public enum AdLocation
{
    /// <summary>
    /// Each ad slot shares its integer value with EventCode, so an AdLocation can be used directly
    /// as the event key the ad result is raised under.
    /// </summary>
    Revive = EventCode.Revive,
    AirDropFree = EventCode.AirDropFree,
    FastBuyFreeUp = EventCode.FastBuyFreeUp, //瞬秒飞机
    ShopBuyForVedio = EventCode.ShopBuyForVedio, //商店看视频送一次购买
    AddSpeedEaring = EventCode.AddSpeedEaring, //5倍速
    OffLineDouble = EventCode.OffLineDouble, //双倍钻石
    LoginSignIn = EventCode.LoginSignIn, //登陆签到
    LucyWheel = EventCode.LucyWheel, //幸运转盘
    SuccessReceiveMore = EventCode.SuccessReceiveMore, //通关 领取双倍金币
    FreeTryHightPlane = EventCode.FreeTryHightPlane, //免费试驾更高品级战机
    UnLocakPlaneDouble = EventCode.UnLocakPlaneDouble, //解锁飞机双倍钻石
    DrawCard = EventCode.DrawCard,
    OpenAllCard = EventCode.OpenAllCard,
    /// <summary>
    /// Quit has no EventCode counterpart, so no event is raised under its value.
    /// </summary>
    Quit = 14
}

/// <summary>
/// 界面tip模块
/// </summary>
public enum UITipId
{
    None,
    ExitTip, //退出游戏tip
    UnLockTip,//解锁飞机tip
    WingPlaneTip,//试飞战机tip
    FreeLevelUpTip,//免费提升tip
    AwardTip,   //七日签到奖励tip
    VedioHintTip, //视频提示tip
    BuyEarningTip,//购买收益提示tip
    TurnTableInfoTip, //转盘信息页
    GuidanceTip,//首次引导
    WaitingTip, //视频加载等待
    GuideHintTip, //新手引导提示
    KeyContainerTip,    //钥匙包获取面板
}

/// <summary>
/// 空投箱子类型（方便后期扩展）
/// </summary>
public enum AirBoxType
{
    None,
    /// <summary>
    /// ShopBox is set to 1 explicitly so None stays 0 and the rest follow on from 1.
    /// </summary>
    ShopBox = 1,      //商店的
    FreeBox,        //免费的
    AirDropBox,     //空投的
    VedioBuyBox,    //视频购买的
}

public enum PlayStyle
{
    Once,//播放一次
    Loop, //循环播放
    Ping_Pong,//往返带回播放
}

public enum BgMusicType
{
    main,
    play,
}

public enum ShowParticleType
{
    ShowStand, //战机展示
    PlayGame, //游戏中
}

//出怪点边界判断
public enum BoundaryType
{
    Left,
    Right,
    Top,
    Down,
}

public enum WeaponType
{
    None, //无
    PowerShell, //主炮攻击
    Laser,   //激光
    SplitShell,  //开花弹
    RotateShell,  //地裂炸弹
    DoubleFire,   //双管齐下
}

public enum WeaponPosType
{
    Left,
    Right,
}

public enum BuffShowType
{
    Normal,
    Left,
    Right,
}

public enum EnemyPropertyType
{
    None,
    BigMouth,
    KnightShield,
    HealthGained,
    DeathRevenge,
}

//贝塞尔曲线播放方式
public enum LoopStyle 
{
	Once, //单次
	Loop, //循环
	PingPong,//往返
}

//贝塞尔动画运动类型
public enum EaseType 
{
	easeInQuad = 0,//二次方加速
	easeOutQuad,//二次方减速
	easeInOutQuad,//先慢后快再慢
	easeInCubic,//三次方加速
	easeOutCubic,//三次方减速
	easeInOutCubic,//先慢后快再慢
	easeInQuart,//4次方加速
	easeOutQuart,//4次方减速
	easeInOutQuart,//先慢后快再慢
	easeInQuint,//5次方加速
	easeOutQuint,//5次方减速
	easeInOutQuint,//先慢后快再慢
	easeInSine,//正弦加速
	easeOutSine,//正弦减速
	easeInOutSine,//先慢后快再慢
	easeInExpo,//指数曲线加速
	easeOutExpo, //指数曲线减速
	easeInOutExpo,//先慢后快再慢
	easeInCirc,   //圆曲线加速
	easeOutCirc,  //圆曲线减速
	easeInOutCirc,//先慢后快再慢
	linear,//匀速
	spring,//晃动式
	easeInBounce,//弹跳加速
	easeOutBounce,//弹跳减速
	easeInOutBounce,//两端弹跳
	easeInBack,//先回退再加速
	easeOutBack,//超出后回弹
	easeInOutBack,//两端回弹
	easeInElastic,//弹性加速
	easeOutElastic,//弹性减速
	easeInOutElastic,//两端弹性

	punch,//平缓启动，在完成一半时达到巅峰值。
}

//全部的事件ID
public enum EventCode
{
    Revive = 1,//继续游戏—png
    AirDropFree = 2, //免费空投箱子—PNG
    FastBuyFreeUp = 3, //瞬秒飞机
    ShopBuyForVedio = 4, //商店看视频送一次购买 
    AddSpeedEaring = 5, //5倍速
    OffLineDouble = 6, //双倍钻石
    LoginSignIn = 7, //登陆签到
    LucyWheel = 8, //幸运转盘
    SuccessReceiveMore = 9, //通关 领取双倍金币
    FreeTryHightPlane = 10, //免费试驾更高品级战机
    UnLocakPlaneDouble = 11, //解锁飞机双倍钻石
    DrawCard=12,
    OpenAllCard=13,
}

//特效的挂节点
public enum EffectNode
{
    MainWindow=0,
}

public enum VedioAwardType //视频奖励的类型
{
    None,
    Jewel, //钻石奖励
    Gold, //金币
}

//货币类型
public enum CurrencyType
{
    Gold,
    Jewel,
    BoxKey,
}

/// <summary>
/// Lets non-MonoBehaviour objects expose a per-frame Update hook.
/// </summary>
public interface IUpdate
{
    void Update();
}

//合成飞机的方式
public enum MergeMethods
{
    None,//无
    Exchange,//交换
    Combie,//合并
    Move,//移动
}

//这个转盘奖励的类型
public enum TurnTableAwardType
{
    None,
    DoubleEarningAdd,           //双倍收益加成
    FourHourEarning,              //4小时收益
    FourPlane,                    //超级战机
    TwentyJewel,              //20颗钻石
    FiveMultipleEarning,        //5倍收益
    OneDayEarning,                      //24小时收益
}

public enum PlaneMergeType
{
    None,  //没有值
    Plane,  //飞机
    PlaneBox,
}

//时间道具类型
public enum TimePropType
{
    None,         //无
    FourHourEarning,         //  4小时收益 
    OnDayEarning,          //  一天收益
    TwoDayEarning,      //  两天收益
}

//飞机状态
public enum MoveState
{
    Start,  //移动起点
    Moving, //做圆周运动
    End,    //终点
}

/// <summary>
/// 新手引导步骤
/// </summary>
public enum GuideStep
{
    /// <summary>
    /// Steps start at 1, so 0 is not a valid step.
    /// </summary>
    One_FirstPlayGame=1,  //第一次打开游戏  --飞机开战
    Two_PlayGame, //打通第二关--领取宝箱
    Three_FastBuy,   //赢钻石快速购买   --合成第一个飞机
    Four_FirstMerge,   //第一次合成     --画圈进入下一关
    Finish,
}

/// <summary>
/// 新引导--阶段
/// </summary>
public enum GuideStageType
{
    /// <summary>
    /// None is −1 so the real stages start at 0.
    /// </summary>
    None=-1,
    FirstFinishTask,    //完成第一个任务
    LuckyTurnTable,     //幸运转盘引导
    TimeProp,           //时间道具
    HightPlaneTest,     //免费试用
    FirstShopBuy,       //商店免费购买(下面2选1 流程不一样)
    GoldAddSpeed,       //金币加速
    Trash,              //垃圾桶
}

//购物界面类型
public enum ShopType
{
    None,
    ShopBuy,//购买界面
    BigAward,//大奖励界面
    SmallAward,//小奖励界面
    AD,//广告界面
    SkinBuy,//购买皮肤界面
}

//统计ID类型
public enum StatisticsID
{
    /// <summary>
    /// These ids must keep their explicit numbers, since the stored or reported values depend on
    /// them.
    /// </summary>
    CurMaxPlaneLevel = 1,           //玩家最大操作的飞机品级(玩家打开过的最高品级 50 | 100 | 199 | 299 | 399)
    CurMaxLevel = 2,                    //玩家通关的关卡数(玩家最大通关数，一关都没通关的玩家不统计)
    StarFighting=3,                          //进入关卡统计
    EndFighting=4,                          //结束关卡统计
    ShopBuyByDiamond = 5,          //钻石购买(170颗钻石战机/580颗钻石战机/990颗钻石战机)
    ShopBuyByVedio = 6,            //视频购买免费獲得(視頻免費解鎖或買一送一)
    TimerProp_4h = 7,               //购买四小时(财富收益时间道具购买视频的次数) 暂时没有此功能
    TimerProp_1d = 8,               //购买一天(财富收益时间道具购买视频的次数)
    TimerProp_2d = 9,               //购买两天(财富收益时间道具购买视频的次数)
    ShowAirdropBox = 10,              //空投箱子展示数(每个空投箱子点击机儿视频的次数)
    BuyAirdropBoxByVedio = 11,               //空投箱子视频购买数(每个空投箱子 - 视频购买点击的次数)
    BuyAirdropBoxByDiamond = 12,                //空投箱子钻石购买数(每个空投箱子 - 钻石购买点击的次数)
    ShowPlaneLevelUpTip = 13,                    //品阶飞机出现次数(点击出战机或者进入游戏时出现品阶飞机)
    ClickPlaneLevelUp = 14,                      //点击免费提升点击次数
    ShowTryOutPlane = 15,                        //试飞出现的战机次数(抽到任意飞机，满足战机大于第1级且小于战机下一级出锁需要波数)
    ClickTryOutPlane= 16,                       //点击试飞出现次数
    SignIn=17,                       //签到
    EnterLuckTable=18,                       //进入幸运转盘    
    LuckTableHighestTimes=19,                       //幸运转盘最高次数
}

//空投箱子类型
public enum AirDropType
{
    None,
    FourPlane,     //直接随机4个4级或以上的塔
    FiveMultipleEarning,     //直接获得5个塔，并且给接下来最近的一个5倍收益
}

public enum AwardType
{
    Gold=0,
    Skin= 1,
}

//任务模块类型
public enum TaskGroupType
{
    DayTask,
    Achievement,
}

//任务类型
public enum TaskType
{
    None,
    Vedio,
    Merge,
    GetPlane,
}

public enum Gender
{
    UNKNOW,
    MALE,
    FEMALE,
}

//音效类型
public enum SoundType
{
    OpenAirBox=0,         //打开空投箱音效
    Merge,          //合成音效
    UnLock,         //解锁音效
    GetGold,        //获取金币
    GetJewel,       //获取钻石
    BuyPlane,      //战机购买
    /// <summary>
    /// die is pinned to 6, straight after BuyPlane at 5; inserting an entry earlier without
    /// renumbering would shift every later value.
    /// </summary>
    die = 6,    //死亡声音
    hit,    //受击
    broken_1,
    broken_2,
    broken_3,
    broken_4,
    broken_5,
    broken_6,   //boss死亡
    eatBuff,    //吃buff
    PowerShellBroken,  //主炮
    LaserBroken,          //激光
    SplitShellBroken,         //开花弹(主炮拆分加的分支)
    RotateShellBroken,    //地裂炸弹(分支)
    DoubleFireBroken,     //双管齐下
    Warning, //警告
    DrawCard,     //抽卡
    OpenAwardBox, //开宝箱
}

//ShowBuyPlaneTip
public enum BuyPlaneType
{
    Gold,
    Vedio,
    Jewel,
    NotBuy,
    NotUnLock,
}
