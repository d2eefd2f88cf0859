/*
 * Deserialize loads one prefab per path with Resources.Load; modeList is not serialized, so it
 * stays null until then, and a path that fails to load adds a null entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 病毒预设列表：Deserialize按路径加载预设
/// </summary>
public class EnemyListConfig : ScriptableObject
{
    [Header("病毒预设路径")]
    public List<string> modePathList = new List<string>();

    [NonSerialized]
    public List<GameObject> modeList;

    public void Deserialize()
    {
        modeList = new List<GameObject>();
        foreach (var path in modePathList)
        {
            modeList.Add(Resources.Load<GameObject>(path));
        }
    }
}
