using UnityEngine;

/// <summary>
/// 出怪点
/// </summary>
public class Spawner : MonoBehaviour
{
    public static Spawner Instance;

    [Header("速度百分比(1为正常，小于1为减速)")]
    public float velocityPercent = 1;

    [Header("病毒根节点")]
    public Transform virusRootPos;

    //出怪总数
    [HideInInspector]
    public int EnemyTotalNum;

    private void Awake()
    {
        Instance = this;
    }
}
