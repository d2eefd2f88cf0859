using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 飞机图标列表，第i个为id为i+1的飞机
/// </summary>
public class PlaneIconListConfig : ScriptableObject
{
    public List<Sprite> iconList = new List<Sprite>();

    public Sprite GetPlaneIcon(int planeId)
    {
        return iconList[planeId - 1];
    }
}
