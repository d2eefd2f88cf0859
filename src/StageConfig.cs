using UnityEngine;

/// <summary>
/// 章节配置
/// </summary>
public class StageConfig : ScriptableObject
{
}
