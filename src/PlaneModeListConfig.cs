using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 飞机模型列表，第i个为id为i+1的飞机
/// </summary>
public class PlaneModeListConfig : ScriptableObject
{
    public List<GameObject> modeList = new List<GameObject>();

    public GameObject GetPlaneMode(int planeId)
    {
        return modeList[planeId - 1];
    }
}
