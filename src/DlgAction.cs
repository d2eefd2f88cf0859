using DG.Tweening;
using UnityEngine;

/// <summary>
/// 弹窗动画：打开时弹出，关闭时隐藏所在的tip
/// </summary>
public class DlgAction : MonoBehaviour
{
    [Header("弹出时间")]
    public float showTime = 0.3f;

    public void Show()
    {
        transform.localScale = Vector3.zero;
        transform.DOScale(1f, showTime);
    }

    /// <param name="isShowNext">whether another tip follows; the tip closes either way</param>
    public void Hide(bool isShowNext)
    {
        GetComponentInParent<NewUITip>().Hide();
    }
}
