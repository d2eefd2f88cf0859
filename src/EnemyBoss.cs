/*
 * Boss block that keeps spawning a prefab enemy on a fixed delay and loses HP each time a bullet
 * enters its trigger. Each hit costs the player's current fire power, and the number shown is
 * refreshed after every hit. When HP reaches zero or below, it passes the level and destroys
 * itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyBoss : MonoBehaviour
{
    private EnemyConfig _configEnemy;

    public GameObject prefab;
    public float delay;
    public Transform[] spawnPos;
    public bool spawning = true;
    public long curHP = 10;

    private bool isBroken;

    [Header("方块上的数字")] 
    public Text textNumber;

    void Start()
    {
        _configEnemy = Launch.Instance._enemyConfig;
        StartCoroutine(Spawn());
        UpdateMeshText();
    }

    void Update()
    {
    }

    IEnumerator Spawn()
    {
        while (spawning)
        {
            // Clearing spawning during the wait still lets this spawn happen before the loop ends.
            yield return new WaitForSeconds(delay);
            SpawnEnemy();
        }
    }

    private void SpawnEnemy()
    {
        GameObject spawnedPrefab = Instantiate(prefab);
        spawnedPrefab.transform.position = spawnPos[0].position;
        Vector3 _nVec3 = new Vector3(UnityEngine.Random.Range(0.1f, 0.3f) * (UnityEngine.Random.Range(0, 2) == 1 ? 1 : -1), -1, 0);

        // Every spawn uses the config entry with ID 1 at the first spawn point.
        spawnedPrefab.GetComponent<Enemy>().InitData(_configEnemy.GetInfo(1), 0, new Enemy.EnemyIndex(0, 0), 0, 0);
    }

    //当碰撞到的对象的collider之中有任意一个勾选了is trigger时，才会触发这个事件。
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == Layer.bullet)
        {
            SoundSys.Instance.PlaySoundHit();
            //对象池消失
            other.GetComponent<PoolObject>().Return();
            UpdateEnemyState();
        }
    }

    private void UpdateEnemyState()
    {
        UpdateHp(Player.Instance.GetFirePower);
    }

    private void UpdateHp(long leftHp)
    {
        // Zero or negative damage is logged and ignored. Example: curHP 10 with fire power 4 goes
        // 6, 2, -2, breaking on the third hit.
        if (leftHp <= 0)
        {
            Debugger.LogError("伤害不能为负数，请检查!");
            return;
        }

        if (isBroken)
        {
            return;
        }

        CutHp(leftHp);
        UpdateMeshText();

        if (curHP <= 0)
        {
            BrokenBehavior();
        }
    }

    private void BrokenBehavior()
    {
        if (isBroken)
        {
            return;
        }

        // Set before PassLevel, so further hits in the same frame, before Destroy takes effect,
        // cannot pass the level twice.
        isBroken = true;
        SceneControl.Instance.PassLevel();
        Destroy(gameObject);
    }

    /// <summary>
    /// 修改血量
    /// </summary>
    public void UpdateMeshText()
    {
        textNumber.text = Common.ConvertIntToString(curHP);
    }

    /// <summary>
    /// 修改剩余血量
    /// </summary>
    /// <param name="iCutHP"></param>
    private void CutHp(long iCutHP)
    {
        curHP -= iCutHP;
    }
}
