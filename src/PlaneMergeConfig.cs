using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 飞机数据配置
/// </summary>
public class PlaneMergeConfig : ScriptableObject
{
    public List<PlaneMergeInfo> planeList = new List<PlaneMergeInfo>();

    public PlaneMergeInfo GetPlaneMergeInfo(int planeId)
    {
        return planeList.Find(info => info.id == planeId);
    }
}
