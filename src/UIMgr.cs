using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI管理：首次显示时打开主界面；按UITipId显示tip
/// </summary>
public class UIMgr : MonoBehaviour
{
    public static UIMgr Instance;

    public List<NewUITip> tipList;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        UIWindowMount.ChangeWindows(UIWindowID.Main, UIWindowID.Main.ToString());
    }

    public void ShowTip(UITipId id, Params.Params p = null)
    {
        tipList.Find(tip => tip.tipId == id).Show(p);
    }
}
