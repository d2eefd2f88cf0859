using UnityEngine;

/// <summary>
/// 任务配置
/// </summary>
public class TaskConfig : ScriptableObject
{
}
