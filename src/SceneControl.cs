using LFrame.Unity.Framework.Scripts.Core;

/// <summary>
/// 关卡流程
/// </summary>
public class SceneControl : Singleton<SceneControl>
{
    /// <summary>
    /// 通关：进入下一关并停止游戏
    /// </summary>
    public void PassLevel()
    {
        SceneManager.Instance.CurLevel++;
        SceneManager.Instance.isPlaying = false;
    }
}
