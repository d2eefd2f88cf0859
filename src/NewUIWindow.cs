/*
 * Builds UI windows from prefabs under Resources at prefab/UI/, creating each one inactive and
 * mounting it under its serialized window ID.
 */
using UnityEngine;

public class NewUIWindow : AbstractUIWindow
{
    [SerializeField]
    public UIWindowID window;

    private static readonly string folder = "prefab/UI/";

    public static GameObject GetPrefab(string path)
    {
        return Resources.Load<GameObject>(folder+path);
    }

    public static NewUIWindow Create(string path)
    {
        GameObject go = GameObject.Instantiate(GetPrefab(path));
        // The window starts hidden, so it stays invisible until something activates it.
        go.SetActive(false);

        NewUIWindow uiWindow = go.GetComponent<NewUIWindow>();
        UIWindowMount.Mount(uiWindow.window, uiWindow);

        return uiWindow;
    }
}
