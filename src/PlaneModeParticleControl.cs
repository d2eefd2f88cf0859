/*
 * Switches a plane model's particle objects between the showcase and gameplay.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 飞机模型模板特效控制
/// 将展示台特效关闭
/// 游戏中特效关闭
/// </summary>
public class PlaneModeParticleControl : MonoBehaviour
{
    [Header("所有粒子默认开启")]
    [Header("展示台——需要关闭的粒子列表")]
    public List<GameObject> showStandList;
    [Header("游戏中——需要关闭的粒子列表")]
    public List<GameObject> gamePlayList;

    

    /// <summary>
    /// 特效控制
    /// </summary>
    /// <param name="type"></param>
    public void ParticleControl(ShowParticleType type)
    {
        // Showcase-list objects stay active only in PlayGame and gameplay-list objects only in
        // ShowStand, so any other type turns both lists off. Null or empty lists are skipped.
        if (showStandList !=null && showStandList.Count !=0)
        {
            for (int i = 0; i < showStandList.Count; i++)
            {
                showStandList[i].SetActive(type == ShowParticleType.PlayGame);
            }
        }

        if (gamePlayList != null && gamePlayList.Count != 0)
        {
            for (int i = 0; i < gamePlayList.Count; i++)
            {
                gamePlayList[i].SetActive(type == ShowParticleType.ShowStand);
            }
        }
    }
}
