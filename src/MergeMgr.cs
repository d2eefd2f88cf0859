using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

/// <summary>
/// 停机坪：每个车位放一架飞机的id，0为空
/// </summary>
public class MergeMgr : Singleton<MergeMgr>
{
    private static readonly string Key_ParkingSlot = "Key_ParkingSlot_";

    private const int SlotCount = 12;

    private readonly int[] slots = new int[SlotCount];

    /// <summary>
    /// 读取停机坪；测试时车位全空
    /// </summary>
    public void LoadingData(bool isTest)
    {
        for (int i = 0; i < SlotCount; i++)
        {
            slots[i] = isTest ? 0 : PlayerPrefs.GetInt(Key_ParkingSlot + i, 0);
        }
    }

    /// <summary>
    /// 停机坪是否已满，放不下飞机planeId
    /// </summary>
    public bool IsFullPlaneVacancy(int planeId)
    {
        return System.Array.IndexOf(slots, 0) < 0;
    }
}
