/// <summary>
/// Names the windows UIWindowMount can create, show and hide.
/// </summary>
public enum UIWindowID
{
    None,
    Main,
    Playing,
}
