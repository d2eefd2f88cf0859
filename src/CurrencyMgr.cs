/*
 * Keeps an amount for each currency type in memory and saves it to PlayerPrefs under Key_Currency_
 * followed by the type name. LoadingData must run first, because AddCurrency reads the dictionary
 * entry directly.
 */
using System;
using System.Collections.Generic;
using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

/// <summary>
/// 货币
/// </summary>
public class CurrencyMgr : Singleton<CurrencyMgr>
{
    private static readonly string Key_Currency = "Key_Currency_";

    private readonly Dictionary<CurrencyType, int> currencyDic = new Dictionary<CurrencyType, int>();

    /// <summary>
    /// 读取货币；测试时每种货币都设为amount
    /// </summary>
    public void LoadingData(int amount, bool isTest)
    {
        foreach (CurrencyType type in Enum.GetValues(typeof(CurrencyType)))
        {
            // In test mode, every type gets amount and PlayerPrefs is not read; otherwise a type
            // with no saved value starts at 0.
            currencyDic[type] = isTest ? amount : PlayerPrefs.GetInt(Key_Currency + type, 0);
        }
    }

    public void AddCurrency(CurrencyType type, int num)
    {
        currencyDic[type] += num;
        // Each change is saved at once, so a test amount is written over the saved value on the
        // first add.
        PlayerPrefs.SetInt(Key_Currency + type, currencyDic[type]);
    }
}
