/// <summary>
/// 通用方法
/// </summary>
public static class Common
{
    public static string ConvertIntToString(long num)
    {
        return num.ToString();
    }
}
