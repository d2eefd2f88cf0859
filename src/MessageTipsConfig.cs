using UnityEngine;

/// <summary>
/// 登录提示配置
/// </summary>
public class MessageTipsConfig : ScriptableObject
{
}
