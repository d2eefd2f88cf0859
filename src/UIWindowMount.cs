/*
 * Holds the UI windows by id and shows one at a time. The constructor stores the instance
 * statically, so it must exist before the static Mount and ChangeWindows are called. Mounting
 * registers a window once, parents it under this object and resets its local transform.
 * ChangeWindows first creates an unmounted window from its path. It then shows the mounted window
 * with the requested id and hides every other mounted one.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIWindowMount : AbstractUIWindow
{
    private static UIWindowMount _instance;

    private Dictionary<UIWindowID,NewUIWindow> mWindows;

    private Dictionary<UIWindowID,string> mWindowsPath;

    public UIWindowMount()
    {
        _instance = this;
        mWindows=new Dictionary<UIWindowID, NewUIWindow>();
        mWindowsPath=new Dictionary<UIWindowID, string>
        {
            {UIWindowID.Main,"MainWindow"},
        };
    }

    /// <summary>
    /// 挂接窗口 
    /// </summary>
    /// <param name="s"></param>
    /// <param name="w"></param>
    public static void Mount(UIWindowID s,NewUIWindow w)
    {
        _instance.MountWindow(s, w);
    }
    
    /// <summary>
    /// 挂接窗口的实现
    /// </summary>
    /// <param name="s"></param>
    /// <param name="w"></param>
    public void MountWindow(UIWindowID s, NewUIWindow w)
    {
        // A second mount for the same id is logged and ignored, and the first window stays in
        // place.
        if (mWindows.ContainsKey(s))
        {
            Debug.LogError(s+"is mount");
            return;
        }
        mWindows.Add(s, w);
        w.getGameObject.transform.SetParent(transform);
        resetPos(w.getGameObject.transform);
    }

    /// <summary>
    /// 切换窗口 
    /// </summary>
    /// <param name="id"></param>
    /// <param name="name"></param>
    public static void ChangeWindows(UIWindowID id,string name)
    {
        if (!_instance.mWindows.ContainsKey(id))
        {
            // The id needs an entry in mWindowsPath here, since the dictionary indexer throws for
            // any id without one.
            NewUIWindow.Create(_instance.mWindowsPath[id]);
        }
        _instance.changeWindow(id);
    }

    private void changeWindow(UIWindowID id)
    {
        foreach (var win in mWindows.Keys)
        {
            var window = mWindows[win];
            if (win==id)
            {
                window.Show();
            }
            else
            {      
                window.Hide();
            }
        }
    }

    private void resetPos(Transform t)
    {
        t.localPosition = Vector3.zero;
        t.localScale = Vector3.one;
        t.localEulerAngles = Vector3.zero;
    }
}
