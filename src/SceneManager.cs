using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

/// <summary>
/// 关卡数据
/// </summary>
public class SceneManager : Singleton<SceneManager>
{
    private static readonly string Key_CurLevel = "Key_CurLevel";

    private int curLevel;

    //是否在游戏中
    public bool isPlaying;

    //场上的病毒数
    public int EnemyNum { get; private set; }

    /// <summary>
    /// 当前关卡，修改时保存
    /// </summary>
    public int CurLevel
    {
        get { return curLevel; }
        set
        {
            curLevel = value;
            PlayerPrefs.SetInt(Key_CurLevel, curLevel);
        }
    }

    /// <summary>
    /// 读取关卡；测试时使用index
    /// </summary>
    public void LoadingData(int index, bool isTest)
    {
        curLevel = isTest ? index : PlayerPrefs.GetInt(Key_CurLevel, 1);
    }

    public void AddEnemyNum(int num)
    {
        EnemyNum += num;
    }
}
