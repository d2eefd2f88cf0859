/*
 * Bundles the five UGUI pointer handler interfaces (enter, down, click, up and exit) into one, so
 * an implementer takes all of them together.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public interface SUGUIEventSystemsInterface : IPointerEnterHandler, IPointerDownHandler, IPointerClickHandler, IPointerUpHandler,IPointerExitHandler{

	// 是否进入
	void OnPointerEnter(PointerEventData eventData);
	
	// 是否点下
	void OnPointerDown(PointerEventData eventData);

	// 是否点事件
	void OnPointerClick(PointerEventData eventData);

	// 指针抬起
	void OnPointerUp(PointerEventData eventData);

	//指针离开
	void OnPointerExit( PointerEventData eventData);
}
