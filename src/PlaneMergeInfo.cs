using System;

/// <summary>
/// 飞机数据
/// </summary>
[Serializable]
public class PlaneMergeInfo
{
    public int id;
    public string name;
    //解锁奖励的钻石数
    public int jewelAwardNum;
}
