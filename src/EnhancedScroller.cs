/*
 * Snaps a horizontal ScrollRect to fixed stops given as normalized positions. ResetPos fills the
 * stop list, and it must run before any drag ends or page is requested, because OnEndDrag reads
 * the first stop unconditionally. A drag release, pageTo or the K and L keys choose a stop index.
 * Update then eases the ScrollRect toward that stop frame by frame. OnItemChangedEvent fires only
 * when the chosen index differs from the last one.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

/// <summary>
/// 带缓动功能的scrollview
/// </summary>
public class EnhancedScroller : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IPointerClickHandler
{
    private ScrollRect rect;
    private float targethorizontal = 0;  //target horizontal
    private bool isDrag = false;  //is draging
    private float startDragHorizontal = 0;
    [SerializeField]
    private List<float> posList = new List<float>();  //position lists
    private int currentItemIndex=-1;
    private bool stopMove = true;
    public float smooting = 4; // 速度
    private float offset = 0.025f;
    public float sensitivity; //拖动灵敏度
    private float startTime;  //开始移动时间
    
    public float horizontalNormalizedPosition;
    public Action<int> OnItemChangedEvent;

    /// <summary>
    /// Builds count stops: the first at the offset, the last at 1, and the interior ones spread
    /// evenly with a small growing extra shift, clamped to 1. For count 40, stop 1 is 1/39 + 0.0185
    /// + 0.0125/40, about 0.0445, while stop 38 comes to about 1.0047 and is clamped to 1. A count
    /// of 0 or 1 still yields two stops.
    /// </summary>
    public void ResetPos(int count)
    {
        offset = 0.0185f;
        posList.Clear();
        posList.Add(offset);
        for (float i = 1; i < count - 1; i++)
        {
            float a = i / (count - 1) + offset + 0.0125f * i / count;
            if (a > 1)
            {
                a = 1f;
            }
            posList.Add(a);

        }
        posList.Add(1f);
    }

    // Use this for initialization
    private void Awake()
    {
        rect = transform.GetComponent<ScrollRect>();
    }
    void OnEnable()
    {
        rect.horizontalNormalizedPosition = 0;
        // A reset index of -1 makes the next chosen stop raise OnItemChangedEvent, even when it is
        // stop 0.
        currentItemIndex = -1;
    }
    void Start()
    {       
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        isDrag = true;
        startDragHorizontal = rect.horizontalNormalizedPosition;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        float val = rect.horizontalNormalizedPosition;
        // Extends the drag by sensitivity times its length: a release at 0.6 after starting at
        // 0.4, with sensitivity 1, gives 0.8 before clamping.
        val += (val - startDragHorizontal) * sensitivity;
        if (val > 1f) { val = 1f; }
        if (val < 0f) { val = 0f; }
        int index = 0;
        float minDistance = Mathf.Abs(posList[index] - val);

        // A tie goes to the later stop: the last two stops are both 1, and the last one is a page.
        for (int i = 1; i < posList.Count; i++)
        {
            float distance = Mathf.Abs(posList[i] - val);
            if (distance <= minDistance)
            {
                index = i;
                minDistance = distance;
            }
        }
        SetItemIndex(index);
        targethorizontal = posList[index];
        isDrag = false;
        startTime = 0;
        stopMove = false;
    }

    /// <summary>
    /// Negative indices are clamped to 0; indices past the last stop are rejected with a warning
    /// and no movement.
    /// </summary>
    public void pageTo(int index)
    {
        if (index<0)
        {
            index = 0;
        }
        if (index >= 0 && index < posList.Count)
        {
            targethorizontal = posList[index];
            isDrag = false;
            stopMove = false;
            startTime = 0;
            SetItemIndex(index);
        }
        else
        {
            Debug.LogWarning("页码不存在" + posList.Count);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
    }

    private void SetItemIndex(int index)
    {
        if (currentItemIndex != index)
        {
            currentItemIndex = index;
            if (OnItemChangedEvent!=null)
            {
                OnItemChangedEvent(index);
            }
        }
        
    }

    void Update()
    {
        if (!isDrag && !stopMove)
        {
            startTime += Time.deltaTime;
            // t grows with elapsed time, so with smooting 4 the move ends after 0.25 seconds; Lerp
            // clamps t, so at t of 1 the position lands exactly on the target.
            float t = startTime * smooting;
            rect.horizontalNormalizedPosition = Mathf.Lerp(rect.horizontalNormalizedPosition, targethorizontal,t);
            if (t >= 1)
            {
                stopMove = true;
            }
        }
        horizontalNormalizedPosition = rect.horizontalNormalizedPosition;

        if (Input.GetKeyDown(KeyCode.K))
        {
            HandleOnLeftClick();
        }
        else if (Input.GetKeyDown(KeyCode.L))
        {
            HandleOnRightClick();
        }

    }

    public void HandleOnLeftClick()
    {
        Debug.LogError("currentPageIndex " + currentItemIndex);
        if (currentItemIndex == 0)
        {
            return;
        }
        // From the reset index of -1 this requests -2, which pageTo clamps to stop 0.
        pageTo(currentItemIndex-1);
    }
    public void HandleOnRightClick()
    {
        Debug.LogError("currentPageIndex " + currentItemIndex);
        if (currentItemIndex>=posList.Count-1)
        {
            return;
        }
        pageTo(currentItemIndex+1);
    }


    public void EventClick(Vector2 normalizedPosition)
    {
        Debug.LogError("dsads"+Time.deltaTime);
    }

}
