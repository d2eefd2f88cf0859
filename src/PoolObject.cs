using UnityEngine;

/// <summary>
/// 对象池中的对象
/// </summary>
public class PoolObject : MonoBehaviour
{
    [Header("所属对象池节点")]
    public Transform pool;

    /// <summary>
    /// 回到对象池并隐藏
    /// </summary>
    public void Return()
    {
        gameObject.SetActive(false);
        transform.SetParent(pool);
    }
}
