using System;
using UnityEngine;

/// <summary>
/// tip：显示后收到参数
/// </summary>
public class NewUITip : MonoBehaviour
{
    public UITipId tipId;

    public event Action<Params.Params> onParamChange;

    public void Show(Params.Params p)
    {
        gameObject.SetActive(true);
        onParamChange?.Invoke(p);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
