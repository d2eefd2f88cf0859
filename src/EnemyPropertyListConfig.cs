/*
 * Deserialize indexes the ability prefabs by the propertyType of their EnemyProperty, with a later
 * prefab replacing an earlier one of the same type. GetPropertyPrefab reads that index directly,
 * so it must be called after Deserialize, and it throws KeyNotFoundException for a type that has
 * no prefab.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 病毒武器预设列表：Deserialize按各预设的武器类型建立索引
/// </summary>
public class EnemyPropertyListConfig : ScriptableObject
{
    [Header("病毒武器预设")]
    public List<GameObject> propertyList = new List<GameObject>();

    private Dictionary<EnemyPropertyType, GameObject> propertyDic;

    public void Deserialize()
    {
        propertyDic = new Dictionary<EnemyPropertyType, GameObject>();
        foreach (var go in propertyList)
        {
            propertyDic[go.GetComponent<EnemyProperty>().propertyType] = go;
        }
    }

    public GameObject GetPropertyPrefab(EnemyPropertyType type)
    {
        return propertyDic[type];
    }
}
