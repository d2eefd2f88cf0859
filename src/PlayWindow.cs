using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏界面
/// </summary>
public class PlayWindow : MonoBehaviour
{
    public static PlayWindow Instance;

    [Header("武器提示，按BuffShowType排列")]
    public List<WeaponHint> weaponHintList;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 在showType对应的位置提示获得的buff
    /// </summary>
    public void WeaponAnimation(LuckBox.BuffType buff, BuffShowType showType)
    {
        weaponHintList[(int) showType].HintAnimationByType(buff);
    }
}
