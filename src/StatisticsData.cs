using Analytics;
using LFrame.Unity.Framework.Scripts.Core;

/// <summary>
/// 统计
/// </summary>
public class StatisticsData : Singleton<StatisticsData>
{
    public void SendData(StatisticsID id, int value)
    {
        AnalyticsService.Send(id.ToString(), value);
    }
}
