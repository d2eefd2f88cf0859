using System;

/// <summary>
/// 病毒数据
/// </summary>
[Serializable]
public class EnemyInfo
{
    public int id;
    public long hp;
    //病毒武器，None为无
    public EnemyPropertyType propertyType;
}
