/*
 * Passes error messages to Debug.LogError only while isDebug is set, and drops them otherwise.
 */
using UnityEngine;

/// <summary>
/// 调试日志，只在debug状态下输出
/// </summary>
public static class Debugger
{
    public static bool isDebug;

    public static void LogError(object message)
    {
        if (isDebug)
        {
            Debug.LogError(message);
        }
    }
}
