using UnityEngine;

/// <summary>
/// 主界面：展示台上的飞机模型和新手引导阶段的判断
/// </summary>
public class MainWindow : NewUIWindow
{
    public static MainWindow Instance;

    [Header("飞机展示台")]
    public Transform planeStand;

    private GameObject planeModel;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 展示台换成飞机planeId的模型
    /// </summary>
    public void ChangePlaneMaterial(int planeId)
    {
        if (planeModel != null)
        {
            Destroy(planeModel);
        }
        planeModel = Instantiate(Launch.Instance._planeModeListConfig.GetPlaneMode(planeId), planeStand);
        planeModel.GetComponent<PlaneModeParticleControl>().ParticleControl(ShowParticleType.ShowStand);
    }

    /// <summary>
    /// 引导完成后，每个引导阶段只提示一次
    /// </summary>
    public void JudgeGuideStageCondition(GuideStageType stage)
    {
        if (GuideMgr.Instance.curGuideStep != GuideStep.Finish || GuideMgr.Instance.IsGuideStageRun(stage))
        {
            return;
        }
        GuideMgr.Instance.SetGuideStageRun(stage);
        UIMgr.Instance.ShowTip(UITipId.GuideHintTip, new Params.Params((int) stage));
    }

    public void JudgeTaskGuideCondition(GuideStageType stage)
    {
        JudgeGuideStageCondition(stage);
    }
}
