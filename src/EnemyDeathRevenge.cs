/*
 * Enemy add-on that waits for its carrier Enemy to break, then spawns one enemy per listed ID at
 * its position, each with a randomly picked prefab. The spawns fan out 72 degrees apart from a
 * random start angle. Each spawn is counted through AddEnemyNum, and the whole batch is added to
 * the spawner's EnemyTotalNum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnemyDeathRevenge : EnemyProperty
{
    [Header("吐出病毒的ID列表")]
    public List<int> enemyNumList;

    [Header("病毒的分裂次数")] [HideInInspector]
    public int divideNum;

    private float spawnAngle = 0;

    //病毒的颜色类型
    [Header("吐出病毒的类型")] [HideInInspector]
    public Enemy.HpType hpType = Enemy.HpType.Yellow;

    private void OnEnable()
    {
        _enemy.OnBrokenBehaviorEvent += DivideEnemy;
    }

    private void OnDisable()
    {
        _enemy.OnBrokenBehaviorEvent -= DivideEnemy;
    }

    private void DivideEnemy()
    {
        // Integer Range excludes 90, so the start angle is 0 to 89. With a start of 10, three
        // spawns head at 10, 82 and 154 degrees.
        spawnAngle = UnityEngine.Random.Range(0, 90);
        for (int i = 0; i < enemyNumList.Count; i++)
        {
            //选取随机的预制体
            var _go = _enemyListConfig.modeList[(UnityEngine.Random.Range(0, _enemyListConfig.modeList.Count))];
            _Spawner(transform.position, _go, _enemyConfig.GetInfo(enemyNumList[i]), new Enemy.EnemyIndex(0, i));
        }

        Spawner.Instance.EnemyTotalNum += enemyNumList.Count;
    }
    private void _Spawner(Vector3 pos, GameObject _go, EnemyInfo info, Enemy.EnemyIndex index)
    {
        SceneManager.Instance.AddEnemyNum(1);
        Vector3 newDir = new Vector3(Mathf.Cos(spawnAngle * Mathf.PI / 180), Mathf.Sin(spawnAngle * Mathf.PI / 180), 0);
        var _enemyGo = Instantiate(_go, pos, Quaternion.identity);
        _enemyGo.transform.SetParent(Spawner.Instance.virusRootPos);
        _enemyGo.GetComponent<Enemy>().PropertyInitData(info, 0, index, newDir, 0);
        spawnAngle += 72;
    }
}
