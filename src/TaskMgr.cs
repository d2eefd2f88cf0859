using System;
using System.Collections.Generic;
using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

/// <summary>
/// 任务：每种任务的进度
/// </summary>
public class TaskMgr : Singleton<TaskMgr>
{
    private static readonly string Key_TaskProgress = "Key_TaskProgress_";

    private readonly Dictionary<TaskType, int> taskProgressDic = new Dictionary<TaskType, int>();

    public void LoadTaskData()
    {
        foreach (TaskType type in Enum.GetValues(typeof(TaskType)))
        {
            taskProgressDic[type] = PlayerPrefs.GetInt(Key_TaskProgress + type, 0);
        }
    }
}
