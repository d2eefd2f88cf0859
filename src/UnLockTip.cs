/*
 * Shows the unlock dialog for a newly reached plane level and pays its jewel award. While enabled,
 * it listens for tip parameters and for the result of the UnLocakPlaneDouble ad. The parameters
 * fill in the plane's icon, name, award and lower-level icons. The plain claim button pays the
 * award once; the video button shows that ad and a waiting tip, and its callback pays double on
 * success and single otherwise. Paying also updates the main window's plane, plays the jewel
 * animation, hides the dialog and checks guide stages by plane id.
 */
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

public class UnLockTip : MonoBehaviour
{
    public DlgAction dlgAction;
    [Header("飞机图片")]
    public Image planeImage;
    [Header("飞机名字")]
    public Text planeNameText;
    [Header("奖励停机坪")]
    public GameObject awardGo;
    [Header("钻石奖励个数")]
    public Text jewelNumText;
    [Header("合成的低级图片")]
    public Image[] imageArray;
    public Text lvText;
    [Header("飞机合成动画")]
    public GameObject mergeAniGo;
    private NewUITip tips;
    

    private int _planeID;

    void Awake()
    {
        tips = GetComponent<NewUITip>();
    }
    void OnEnable()
    {
        // The merge animation stays off until SetInfoData has filled the dialog and turns it back
        // on.
        mergeAniGo.SetActive(false);
        tips.onParamChange += SetInfoData;
        dlgAction.Show();
        AdControl.Instance.eventDic.RegistEvent(EventCode.UnLocakPlaneDouble, VedioCallBack);
    }

    void OnDisable()
    {
        tips.onParamChange -= SetInfoData;
        AdControl.Instance.eventDic.RemoveEvent(EventCode.UnLocakPlaneDouble, VedioCallBack);
    }

    void Start ()
    {
	    
	}
	
	void Update () {
		
	}

    /// <summary>
    /// 设置解锁信息
    /// </summary>
    /// <param name="p"></param>
    private void SetInfoData(Params.Params p)
    {
        if (p != null)
        {
            _planeID = p.GetInt();
            planeImage.sprite = Launch.Instance._planeIconListConfig.GetPlaneIcon(_planeID);
            planeNameText.text = Launch.Instance._planeMergeConfig.GetPlaneMergeInfo(_planeID).name;
            Debugger.LogError("GetInt() == "+ _planeID);
            // The award platform shows only when the plane's vacancy is not full.
            awardGo.SetActive(!MergeMgr.Instance.IsFullPlaneVacancy(_planeID));
            GetComponent<SkinDlgAnimation>().CalculPercentAndShow(_planeID, Launch.Instance._planeMergeConfig);//计算解锁百分比显示
            jewelNumText.text ="x"+Launch.Instance._planeMergeConfig.GetPlaneMergeInfo(_planeID).jewelAwardNum;
            for (int i = 0; i < imageArray.Length; i++)
            {
                 // Every slot gets the icon of plane id minus one.
                 imageArray[i].sprite = Launch.Instance._planeIconListConfig.GetPlaneIcon(_planeID-1);
            }
            lvText.text = "Lv." + _planeID;
            mergeAniGo.SetActive(true);
        }
    }

    public void Btn_OnCommonGetClick()
    {
        ChangePlaneMaterial();
    }

    public void Btn_OnVedioAwardClick()
    {
        AdControl.Instance.ShowAd(AdLocation.UnLocakPlaneDouble);
        UIMgr.Instance.ShowTip(UITipId.WaitingTip);
    }

    private void VedioCallBack(bool isSuccess)
    {
        if (isSuccess)
        {
            // With a jewelAwardNum of 50, a successful ad pays 100 jewels and a failed one pays
            // 50.
            ChangePlaneMaterial(2);
        }
        else
        {
            ChangePlaneMaterial();
        }
    }

    private void ChangePlaneMaterial(int multiple=1)
    {
        var currWorth = Launch.Instance._planeMergeConfig.GetPlaneMergeInfo(_planeID).jewelAwardNum;
        CurrencyMgr.Instance.AddCurrency(CurrencyType.Jewel, currWorth*multiple);   //添加钻石
        MainWindow.Instance.ChangePlaneMaterial(_planeID);
        UIEffectMgr.Instance.MainWindowGoldAnimation(EffectNode.MainWindow, CurrencyType.Jewel);   //钻石动画
        dlgAction.Hide(false);
        // These checks are not exclusive: id 4 triggers FirstShopBuy and FirstFinishTask, and id 6
        // triggers LuckyTurnTable and FirstFinishTask.
        if (_planeID==6)
        {
            MainWindow.Instance.JudgeGuideStageCondition(GuideStageType.LuckyTurnTable);
        }
        if (_planeID == 4)
        {
            MainWindow.Instance.JudgeGuideStageCondition(GuideStageType.FirstShopBuy);
        }
        if (_planeID>=2)
        {
            MainWindow.Instance.JudgeTaskGuideCondition(GuideStageType.FirstFinishTask);
            Debugger.LogError("JudgeTaskGuideCondition...............");
        }


    }
}
