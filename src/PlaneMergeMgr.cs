using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

/// <summary>
/// 飞机等级
/// </summary>
public class PlaneMergeMgr : Singleton<PlaneMergeMgr>
{
    private static readonly string Key_CurPlaneLevel = "Key_CurPlaneLevel";

    private int curPlaneLevel;

    public int GetCurPlaneLevel => curPlaneLevel;

    /// <summary>
    /// 读取飞机等级；测试时使用planeIndex
    /// </summary>
    public void LoadingData(int planeIndex, bool isTest)
    {
        curPlaneLevel = isTest ? planeIndex : PlayerPrefs.GetInt(Key_CurPlaneLevel, 1);
    }
}
