using DG.Tweening;
using UnityEngine;

/// <summary>
/// 武器提示项
/// </summary>
public class WeaponItem : MonoBehaviour
{
    public LuckBox.BuffType myType;

    public void ImageAnimation()
    {
        transform.localScale = Vector3.zero;
        DOTween.Sequence().Append(transform.DOScale(1.2f, 0.2f)).Append(transform.DOScale(1f, 0.1f));
    }
}
