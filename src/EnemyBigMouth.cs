/*
 * Enemy add-on that makes its carrier Enemy spit out the enemies listed by ID, through SpurtEnemy,
 * on a repeating timer. The timer only advances while the spawner runs at full speed, and spitting
 * also waits for the scene to be playing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnemyBigMouth : EnemyProperty
{
    [Header("吐出病毒的ID列表")] 
    public List<int> enemyNumList;

    [Header("病毒的分裂次数")] [HideInInspector]
    public int divideNum;

    [Header("首次吐球时间")] 
    public float firstTime = 1f;

    [Header("CD")] 
    public float cdTime = 2f;

    private float curTime;
    
    //病毒的颜色类型
    [Header("吐出病毒的类型")] [HideInInspector]
    public Enemy.HpType hpType = Enemy.HpType.Yellow;

    private float spawnAngle = 225;

    private void OnEnable()
    {
        // Starting at cdTime minus firstTime makes the first spit come firstTime seconds after
        // enabling. With 2 and 1, the timer starts at 1 and reaches 2 after one second.
        curTime = cdTime - firstTime;
    }

    protected override void Start()
    {
        base.Start();
    }

    protected override void Update()
    {
        base.Update();
        // The multiplier is 0 while velocityPercent is below 1, which freezes the countdown during
        // slowed time.
        curTime += Time.deltaTime * (Spawner.Instance.velocityPercent < 1 ? 0 : 1);

        // While the scene is not playing the timer keeps growing, so the spit fires on the first
        // frame play resumes.
        if (curTime >= cdTime && SceneManager.Instance.isPlaying)
        {
            curTime = 0;
            _enemy.SpurtEnemy(enemyNumList);
        }
    }

    private void DivideEnemy()
    {
        //选取随机的预制体
        var _go = _enemyListConfig.modeList[UnityEngine.Random.Range(0, _enemyListConfig.modeList.Count)];

        for (int i = 0; i < enemyNumList.Count; i++)
        {
            _Spawner(transform.position, _go, _enemyConfig.GetInfo(enemyNumList[i]), new Enemy.EnemyIndex(0, i));
        }
    }

    private void _Spawner(Vector3 pos, GameObject _go, EnemyInfo info, Enemy.EnemyIndex index)
    {
        SceneManager.Instance.AddEnemyNum(1);
        // The angle is in degrees; 225 points down-left, and each spawn turns 22.5 degrees further.
        Vector3 newDir = new Vector3(Mathf.Cos(spawnAngle * Mathf.PI / 180), Mathf.Sin(spawnAngle * Mathf.PI / 180), 0);
        var _enemyGo = Instantiate(_go, pos, Quaternion.identity);
        _enemyGo.transform.SetParent(Spawner.Instance.virusRootPos);
        _enemyGo.GetComponent<Enemy>().PropertyInitData(info, 0, index, newDir, 0);
        spawnAngle += 22.5f;
        // Angles run 225, 247.5, 270, 292.5, 315; the step to 337.5 wraps back to 225.
        if (spawnAngle >= 330)
        {
            spawnAngle = 225;
        }
    }
}
