using UnityEngine;

/// <summary>
/// 武器配置
/// </summary>
public class WeaponConfig : ScriptableObject
{
}
