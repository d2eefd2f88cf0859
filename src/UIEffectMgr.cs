using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI特效
/// </summary>
public class UIEffectMgr : MonoBehaviour
{
    public static UIEffectMgr Instance;

    [Header("货币特效，按CurrencyType排列")]
    public List<GameObject> currencyEffectList;

    [Header("特效时间")]
    public float effectTime = 1f;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 在挂节点下播放货币特效，effectTime后移除
    /// </summary>
    public void MainWindowGoldAnimation(EffectNode node, CurrencyType type)
    {
        Transform parent = node == EffectNode.MainWindow ? MainWindow.Instance.transform : transform;
        var effect = Instantiate(currencyEffectList[(int) type], parent);
        var dieTimer = effect.AddComponent<DieTimer>();
        dieTimer.dieTime = effectTime;
        dieTimer.isHide = false;
        effect.SetActive(true);
    }
}
