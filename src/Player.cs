using System;
using UnityEngine;

/// <summary>
/// 玩家飞机：火力、限时buff、武器槽，以及清屏和减速事件
/// </summary>
public class Player : MonoBehaviour
{
    public static Player Instance;

    [Header("火力")]
    public long firePower = 10;

    [Header("buff持续时间")]
    public float buffTime = 10f;

    private float addFirePowerTime;
    private float addShootSpeedTime;

    //左右两个武器槽，按WeaponPosType排列
    private readonly WeaponType[] weapons = new WeaponType[2];

    public event Action ClearScreenEvent;
    public event Action<bool> OnUpdateVelocityEvent;

    /// <summary>
    /// 当前火力，火力buff期间翻倍
    /// </summary>
    public long GetFirePower => addFirePowerTime > 0 ? firePower * 2 : firePower;

    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        addFirePowerTime -= Time.deltaTime;
        addShootSpeedTime -= Time.deltaTime;
    }

    public void StartAddFirePower()
    {
        addFirePowerTime = buffTime;
    }

    public void StartAddShootSpeed()
    {
        addShootSpeedTime = buffTime;
    }

    /// <summary>
    /// 获得武器：左槽为空或已是该武器时放左槽，否则放右槽
    /// </summary>
    public void GetWeaponBuff(WeaponType type, out BuffShowType showType)
    {
        WeaponPosType pos = weapons[(int) WeaponPosType.Left] == WeaponType.None || weapons[(int) WeaponPosType.Left] == type
            ? WeaponPosType.Left
            : WeaponPosType.Right;
        weapons[(int) pos] = type;
        showType = pos == WeaponPosType.Left ? BuffShowType.Left : BuffShowType.Right;
    }

    /// <summary>
    /// 清屏
    /// </summary>
    public void ClearScreen()
    {
        ClearScreenEvent?.Invoke();
    }

    /// <summary>
    /// 修改速度百分比，小于1为减速
    /// </summary>
    public void SetVelocityPercent(float percent)
    {
        Spawner.Instance.velocityPercent = percent;
        OnUpdateVelocityEvent?.Invoke(percent < 1);
    }
}
