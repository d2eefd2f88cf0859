using System;
using System.Collections.Generic;
using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

/// <summary>
/// 系统计时器：各时间道具剩余的秒数
/// </summary>
public class TimerMgr : Singleton<TimerMgr>
{
    private static readonly string Key_TimerLeft = "Key_TimerLeft_";

    private readonly Dictionary<TimePropType, int> timerDic = new Dictionary<TimePropType, int>();

    public void LoadTimersData()
    {
        foreach (TimePropType type in Enum.GetValues(typeof(TimePropType)))
        {
            timerDic[type] = PlayerPrefs.GetInt(Key_TimerLeft + type, 0);
        }
    }
}
