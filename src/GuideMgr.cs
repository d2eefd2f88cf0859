using LFrame.Unity.Framework.Scripts.Core;
using UnityEngine;

/// <summary>
/// 新手引导：引导步骤和已触发的引导阶段
/// </summary>
public class GuideMgr : Singleton<GuideMgr>
{
    private static readonly string Key_GuideStep = "Key_GuideStep";
    private static readonly string Key_GuideStage = "Key_GuideStage_";

    public GuideStep curGuideStep = GuideStep.One_FirstPlayGame;

    public void LoadingData()
    {
        // With no saved step, the guide starts at its first step.
        curGuideStep = (GuideStep) PlayerPrefs.GetInt(Key_GuideStep, (int) GuideStep.One_FirstPlayGame);
    }

    public void SetGuideState(GuideStep step)
    {
        curGuideStep = step;
        PlayerPrefs.SetInt(Key_GuideStep, (int) step);
    }

    public bool IsGuideStageRun(GuideStageType stage)
    {
        // A stage counts as run only when its saved value is exactly 1. The key ends with the
        // stage's enum name.
        return PlayerPrefs.GetInt(Key_GuideStage + stage, 0) == 1;
    }

    public void SetGuideStageRun(GuideStageType stage)
    {
        // This is saved at once and never cleared here, so a stage runs only once across sessions.
        PlayerPrefs.SetInt(Key_GuideStage + stage, 1);
    }
}
