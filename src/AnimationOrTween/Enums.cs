using UnityEngine;

namespace AnimationOrTween
{
	public enum Trigger
    {
	    OnClick,    // 单击触发
	    OnHover,    // 悬浮时触发
	    OnPress,    // 持续按住触发
	    OnHoverTrue,// 悬浮开始时触发
	    OnHoverFalse,   // 悬浮结束时触发
	    OnPressTrue,    // 按下时触发true
	    OnPressFalse,    // 按下时触发false
	    OnActivate,  // 进入activate时
	    OnActivateTrue,  //进入activeTrue时
	    OnActivateFalse,//进入activateFalse时
	    OnDoubleClick,//双击触发
	    OnSelect,    //当被选中时候触发一次
	    OnSelectTrue,//当被选择时候
	    OnSelectFalse,//当未被选择时候
	}

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}

	public enum DisableCondition
	{
		/// <summary>
		/// Negative values stand for the reverse direction, matching Direction.Reverse = -1.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable,
		DisableAfterForward,
	}

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
