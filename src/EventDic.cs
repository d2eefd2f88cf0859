/*
 * Keeps one combined Action<bool> per EventCode. RegistEvent appends to it, starting from null for
 * a new code; RemoveEvent removes the last matching handler, which can leave null; SendEvent calls
 * whatever is stored and does nothing for an unknown code.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 事件表：每个EventCode的回调
/// </summary>
public class EventDic
{
    private readonly Dictionary<EventCode, Action<bool>> actionDic = new Dictionary<EventCode, Action<bool>>();

    public void RegistEvent(EventCode code, Action<bool> action)
    {
        actionDic.TryGetValue(code, out var actions);
        actionDic[code] = actions + action;
    }

    public void RemoveEvent(EventCode code, Action<bool> action)
    {
        if (actionDic.TryGetValue(code, out var actions))
        {
            actionDic[code] = actions - action;
        }
    }

    public void SendEvent(EventCode code, bool isSuccess)
    {
        if (actionDic.TryGetValue(code, out var actions))
        {
            actions?.Invoke(isSuccess);
        }
    }
}
