/*
 * Enemy add-on that gives its carrier a one-time shield. On enable it sets shieldHp from the
 * starting HP; once curHP falls to conditionPercent of that HP, the shield object appears and the
 * enemy's propertyType switches to KnightShield. The enemy's hide event turns the object off
 * again.
 */
using System;
using UnityEngine;

public class EnemyKnightShield : EnemyProperty
{
    [Header("保护罩")] 
    public GameObject shieldGo;
    [Header("触发的血量条件")]
    [Range(0,1)]
    public float conditionPercent;

    [Header("护盾厚度")] 
    public float shieldPercent;
    
    private bool isUsed =false;
    private long curHp;
    private long totalHp;

    private void OnEnable()
    {
        totalHp = _enemy.curHP;
        shieldGo.SetActive(false);
        _enemy.shieldHp = (long) (totalHp * shieldPercent);
        _enemy.propertyType = Enemy.PropertyType.None;
        _enemy.OnHideShieldEvent += HideShield;
    }

    private void OnDisable()
    {
        _enemy.OnHideShieldEvent -= HideShield;
    }

    protected override void Update()
    {
        // isUsed limits this to once. With 1000 HP, 0.5 and 0.2, shieldHp is 200 and the shield
        // shows at 500 HP.
        if (_enemy.curHP <= (totalHp * conditionPercent) &&!isUsed)
        {
            shieldGo.SetActive(true);
            isUsed = true;
            _enemy.propertyType = Enemy.PropertyType.KnightShield;
        }
        
        base.Update();
    }

    private void OnTriggerEnter(Collider target)
    {
    }

    /// <summary>
    /// 隐藏护盾
    /// </summary>
    private void HideShield()
    {
        shieldGo.SetActive(false);
    }
}
