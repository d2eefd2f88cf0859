/*
 * Holds the enemy data list; GetInfo uses List.Find, which returns the first entry with the id or
 * null when none has it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 病毒数据配置
/// </summary>
public class EnemyConfig : ScriptableObject
{
    public List<EnemyInfo> enemyInfoList = new List<EnemyInfo>();

    public EnemyInfo GetInfo(int id)
    {
        return enemyInfoList.Find(info => info.id == id);
    }
}
