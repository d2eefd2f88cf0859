/*
 * Drives enemy scripts through the host's clock and checks their HP, spawns and shields by
 * shooting them and advancing time. A shot takes 10 from the boss (30 to 20) and from the knight's
 * shield and HP alike. Host.Step lets destruction queued during a frame take effect before counts
 * are read.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    public EnemyTests()
    {
        // Spurts and level passing need isPlaying on; the BigMouth test turns it off to check that
        // spurts stop.
        s.Start();
        SceneManager.Instance.isPlaying = true;
    }

    [Fact]
    public void BossSpawnsMinionsAndPassesTheLevelAtZeroHp()
    {
        var boss = s.SpawnBoss(30, 1);
        Host.Run(2.1f);
        Assert.Equal(2, s.Count<Enemy>());

        s.Shoot(boss);
        Assert.Equal("20", boss.textNumber.text);
        Assert.False(s.bulletPool.GetChild(0).gameObject.activeSelf);
        s.Shoot(boss);
        s.Shoot(boss);
        s.Shoot(boss);
        // Shots two and three take the boss from 20 to 0 and the fourth lands on a dead boss; the
        // step lets the level pass and the queued destruction finish.
        Host.Step();
        Assert.Equal(2, SceneManager.Instance.CurLevel);
        Assert.False(SceneManager.Instance.isPlaying);
        Assert.Equal(0, s.Count<EnemyBoss>());
    }

    [Fact]
    public void BossRejectsNonPositiveDamage()
    {
        var boss = s.SpawnBoss(30, 1);
        s.player.firePower = 0;
        s.Shoot(boss);
        s.player.firePower = -10;
        s.Shoot(boss);
        Assert.Equal(30, boss.curHP);
    }

    [Fact]
    public void BigMouthSpurtsEveryCdTimeUnlessSlowedOrStopped()
    {
        s.SpawnEnemy(2, Vector3.zero);
        // 0.95 s is just short of the first spurt and 1.05 s just past it, which puts the cooldown
        // near one second.
        Host.Run(0.95f);
        Assert.Equal(0, SceneManager.Instance.EnemyNum);
        Host.Run(0.1f);
        Assert.Equal(2, SceneManager.Instance.EnemyNum);
        Assert.True(s.virusRoot.GetChild(1).GetComponent<Rigidbody>().velocity.y < 0);

        s.player.SetVelocityPercent(0.5f);
        Host.Run(2.1f);
        Assert.Equal(2, SceneManager.Instance.EnemyNum);
        s.player.SetVelocityPercent(1);
        Host.Run(2.1f);
        Assert.Equal(4, SceneManager.Instance.EnemyNum);
        SceneManager.Instance.isPlaying = false;
        Host.Run(2.1f);
        Assert.Equal(4, SceneManager.Instance.EnemyNum);
    }

    [Fact]
    public void DeathRevengeReleasesChildrenAt72DegreeSteps()
    {
        var enemy = s.SpawnEnemy(5, Vector3.zero);
        for (int i = 0; i < 10; i++) s.Shoot(enemy);
        Host.Step();
        Assert.Equal(5, Spawner.Instance.EnemyTotalNum);
        Assert.Equal(4, SceneManager.Instance.EnemyNum);
        var angles = UnityEngine.Object.FindObjectsOfType<Enemy>()
            .Select(e => e.GetComponent<Rigidbody>().velocity)
            .Select(v => Math.Atan2(v.y, v.x) * 180 / Math.PI).ToArray();
        Assert.Equal(5, angles.Length);
        // Adding 360 before the modulo keeps wrapped steps positive, e.g. 144 to -144 gives (-288
        // + 360) % 360 = 72; precision 1 rounds both to one decimal, and five steps of 72 make a
        // full turn.
        for (int i = 1; i < 5; i++) Assert.Equal(72, (angles[i] - angles[i - 1] + 360) % 360, 1);
    }

    [Fact]
    public void HealthGainedHealsAShareOfStartHpUpToIt()
    {
        var enemy = s.SpawnEnemy(4, Vector3.zero);
        for (int i = 0; i < 3; i++) s.Shoot(enemy);
        Host.Run(2.05f);
        // Three shots and the heals within 2.05 s leave 75; twelve more seconds of heals stop at
        // 100, the start HP.
        Assert.Equal(75, enemy.curHP);
        Assert.Equal("75", enemy.textNumber.text);
        Host.Run(12);
        Assert.Equal(100, enemy.curHP);
    }

    [Fact]
    public void KnightShieldRisesAtConditionAndAbsorbsBeforeHp()
    {
        var enemy = s.SpawnEnemy(3, Vector3.zero);
        var shield = enemy.transform.GetChild(1).GetComponent<EnemyKnightShield>().shieldGo;
        for (int i = 0; i < 4; i++) s.Shoot(enemy);
        Host.Step();
        Assert.False(shield.activeSelf);
        s.Shoot(enemy);
        Host.Step();
        Assert.True(shield.activeSelf);

        for (int i = 0; i < 4; i++) s.Shoot(enemy);
        // After nine shots HP is 50 and the shield 10, so the raised shield took the hits; the
        // tenth shot empties and hides it, and the eleventh takes HP to 40.
        Assert.Equal(50, enemy.curHP);
        Assert.Equal(10, enemy.shieldHp);
        s.Shoot(enemy);
        Assert.False(shield.activeSelf);
        s.Shoot(enemy);
        Host.Step();
        Assert.Equal(40, enemy.curHP);
        Assert.False(shield.activeSelf);
    }
}
