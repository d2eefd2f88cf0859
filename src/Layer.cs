/// <summary>
/// 层级
/// </summary>
public static class Layer
{
    public const int player = 8;
    public const int bullet = 9;
}
