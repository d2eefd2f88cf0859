using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

/// <summary>
/// 签到
/// </summary>
public class SignInMgr : Singleton<SignInMgr>
{
    private static readonly string Key_SignInDays = "Key_SignInDays";

    //已签到天数
    private int signInDays;

    public void InitData()
    {
        signInDays = PlayerPrefs.GetInt(Key_SignInDays, 0);
    }
}
