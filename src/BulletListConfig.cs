/*
 * Deserialize builds a name-to-prefab index from bulletList; a later prefab with the same name
 * replaces an earlier one, and the index stays null until Deserialize runs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 子弹预设列表：Deserialize按名字建立索引
/// </summary>
public class BulletListConfig : ScriptableObject
{
    public List<GameObject> bulletList = new List<GameObject>();

    private Dictionary<string, GameObject> bulletDic;

    public void Deserialize()
    {
        bulletDic = new Dictionary<string, GameObject>();
        foreach (var bullet in bulletList)
        {
            bulletDic[bullet.name] = bullet;
        }
    }
}
