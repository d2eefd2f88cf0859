using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 解锁进度：已解锁的飞机占全部飞机的百分比
/// </summary>
public class SkinDlgAnimation : MonoBehaviour
{
    [Header("百分比")]
    public Text percentText;

    public void CalculPercentAndShow(int planeId, PlaneMergeConfig config)
    {
        percentText.text = planeId * 100 / config.planeList.Count + "%";
    }
}
