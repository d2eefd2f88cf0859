/*
 * Base class for enemy add-ons. InitData hands in the carrier Enemy plus the enemy prefab list and
 * data configs that subclasses use to spawn and to hook events. Its lifecycle methods are empty so
 * overrides can call base.
 */
using UnityEngine;

public class EnemyProperty : MonoBehaviour
{
    [Header("武器类型")]
    public EnemyPropertyType propertyType;
    [Header("病毒资源")] [HideInInspector]
    public EnemyListConfig _enemyListConfig;

    [Header("病毒数据")] [HideInInspector]
    public EnemyConfig _enemyConfig;

    [Header("病毒载体")] [HideInInspector]
    public Enemy _enemy;

    protected virtual void Awake()
    {

    }

    protected virtual void Start()
    {

    }

    protected virtual void Update()
    {

    }

    public virtual void DestroySelf()
    {
        Destroy(gameObject);
    }

    public virtual void InitData(Enemy enemy, EnemyListConfig enemyListConfig, EnemyConfig enemyConfig)
    {
        _enemy = enemy;
        _enemyListConfig = enemyListConfig;
        _enemyConfig = enemyConfig;
    }
}
