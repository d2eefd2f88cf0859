/*
 * Enemy add-on that heals its carrier every cdTime seconds of full-speed time by healthPercent of
 * the HP read when enabled, never above that HP.
 */
using System;
using UnityEngine;

public class EnemyHealthGained : EnemyProperty
{
    [Header("CD")] 
    public float cdTime = 2f;

    [Header("回复血量的百分比")] [Range(0, 1)]
    public float healthPercent = .05f;

    private float curTime;
    private long totalHp;

    private void OnEnable()
    {
        totalHp = _enemy.curHP;
        curTime = 0;
    }

    protected override void Update()
    {
        curTime += Time.deltaTime * (Spawner.Instance.velocityPercent < 1 ? 0 : 1);

        if (curTime >= cdTime)
        {
            curTime = 0;
            // With 200 HP and 0.05, each tick adds 10, capped at 200.
            _enemy.curHP += (long) (healthPercent * totalHp);
            _enemy.curHP = (long) Mathf.Min(_enemy.curHP, totalHp);
            _enemy.UpdateMeshText();
        }

        base.Update();
    }
}
