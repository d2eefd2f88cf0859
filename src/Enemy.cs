/*
 * An enemy holding an HP value shown as text. InitData sets the HP and, when the config names an
 * ability, instantiates that ability prefab under the enemy and passes it this enemy. Bullet
 * triggers first drain the shield while a KnightShield is up, then HP; at zero the enemy raises
 * its broken event, lowers SceneManager's enemy count and destroys itself. SpurtEnemy spawns
 * enemies from the list config in a rotating fan of directions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 病毒载体：受子弹攻击掉血，血量为0时破碎；可挂一个病毒武器(EnemyProperty)
/// </summary>
public class Enemy : MonoBehaviour
{
    //病毒的颜色类型
    public enum HpType
    {
        Yellow,
    }

    public enum PropertyType
    {
        None,
        KnightShield,
    }

    public struct EnemyIndex
    {
        public readonly int group;
        public readonly int index;

        public EnemyIndex(int group, int index)
        {
            this.group = group;
            this.index = index;
        }
    }

    [Header("方块上的数字")]
    public Text textNumber;

    public long curHP;

    //护盾血量
    [HideInInspector]
    public long shieldHp;

    [HideInInspector]
    public PropertyType propertyType = PropertyType.None;

    public event Action OnBrokenBehaviorEvent;
    public event Action OnHideShieldEvent;

    private bool isBroken;

    /// <summary>
    /// The angle is kept per enemy between SpurtEnemy calls, so a second call continues the fan
    /// from where the first stopped.
    /// </summary>
    private float spurtAngle = 225;

    /// <summary>
    /// 初始化血量，并挂上配置的病毒武器
    /// </summary>
    public void InitData(EnemyInfo info, int divideNum, EnemyIndex index, int hpType, int waveNum)
    {
        curHP = info.hp;
        UpdateMeshText();
        if (info.propertyType == EnemyPropertyType.None)
        {
            return;
        }

        // The ability stays inactive until InitData has handed it this carrier.
        var propertyGo = Instantiate(Launch.Instance._enemyPropertyListConfig.GetPropertyPrefab(info.propertyType), transform);
        propertyGo.GetComponent<EnemyProperty>().InitData(this, Launch.Instance._enemyListConfig, Launch.Instance._enemyConfig);
        propertyGo.SetActive(true);
    }

    /// <summary>
    /// 被吐出或分裂出的病毒：初始化后沿dir移动
    /// </summary>
    public void PropertyInitData(EnemyInfo info, int divideNum, EnemyIndex index, Vector3 dir, int hpType)
    {
        InitData(info, divideNum, index, hpType, 0);
        // The launch speed is dir scaled by Spawner's current velocityPercent, so an enemy spawned
        // while slowed starts slow.
        GetComponent<Rigidbody>().velocity = dir * Spawner.Instance.velocityPercent;
    }

    /// <summary>
    /// 在当前位置吐出ids中的病毒，方向从225度起每个转22.5度
    /// </summary>
    public void SpurtEnemy(List<int> ids)
    {
        var modeList = Launch.Instance._enemyListConfig.modeList;
        for (int i = 0; i < ids.Count; i++)
        {
            // The enemy count is raised once per id, before that enemy is created.
            SceneManager.Instance.AddEnemyNum(1);
            // Degrees are turned into a unit vector; for example, 225 gives about (-0.707, -0.707,
            // 0), pointing down and to the left.
            Vector3 dir = new Vector3(Mathf.Cos(spurtAngle * Mathf.PI / 180), Mathf.Sin(spurtAngle * Mathf.PI / 180), 0);
            var enemyGo = Instantiate(modeList[UnityEngine.Random.Range(0, modeList.Count)], transform.position, Quaternion.identity);
            enemyGo.transform.SetParent(Spawner.Instance.virusRootPos);
            enemyGo.GetComponent<Enemy>().PropertyInitData(Launch.Instance._enemyConfig.GetInfo(ids[i]), 0, new EnemyIndex(0, i), dir, 0);
            // The angle runs 225, 247.5, 270, 292.5 and 315, then 337.5 reaches 330 and resets to
            // 225, so five directions repeat.
            spurtAngle += 22.5f;
            if (spurtAngle >= 330)
            {
                spurtAngle = 225;
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer != Layer.bullet)
        {
            return;
        }

        SoundSys.Instance.PlaySoundHit();
        other.GetComponent<PoolObject>().Return();
        // Hits arriving after the break in the same frame are ignored.
        if (isBroken)
        {
            return;
        }

        long power = Player.Instance.GetFirePower;
        // The shield takes the hits while it is up; what it cannot absorb is lost.
        if (propertyType == PropertyType.KnightShield)
        {
            // For example, with 10 shieldHp and a power of 15, the shield drops to -5 and breaks,
            // and the leftover 5 does not reach curHP.
            shieldHp -= power;
            if (shieldHp <= 0)
            {
                // With propertyType back to None, the following hits reduce curHP.
                propertyType = PropertyType.None;
                OnHideShieldEvent?.Invoke();
            }
            return;
        }

        curHP -= power;
        UpdateMeshText();
        if (curHP <= 0)
        {
            // The flag is set before the event and the deferred Destroy, so hits arriving later in
            // the same frame stop at the isBroken check.
            isBroken = true;
            OnBrokenBehaviorEvent?.Invoke();
            SceneManager.Instance.AddEnemyNum(-1);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 修改血量
    /// </summary>
    public void UpdateMeshText()
    {
        textNumber.text = Common.ConvertIntToString(curHP);
    }
}
