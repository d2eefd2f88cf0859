/*
 * Base class for UI windows; Show and Hide only switch the window's GameObject active or inactive.
 */
using UnityEngine;

/// <summary>
/// 窗口基类
/// </summary>
public abstract class AbstractUIWindow : MonoBehaviour
{
    public GameObject getGameObject => gameObject;

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
