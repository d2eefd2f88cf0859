/*
 * Counts seconds from each enable, then hides or destroys its GameObject once dieTime is reached;
 * enabling a hidden object again restarts the count from zero.
 */
using UnityEngine;

/// <summary>
/// 定时消失：dieTime秒后销毁，isHide时只隐藏
/// </summary>
public class DieTimer : MonoBehaviour
{
    public float dieTime;
    public bool isHide;

    private float curTime;

    private void OnEnable()
    {
        curTime = 0;
    }

    private void Update()
    {
        curTime += Time.deltaTime;
        if (curTime < dieTime)
        {
            return;
        }

        if (isHide)
        {
            gameObject.SetActive(false);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
