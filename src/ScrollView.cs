/*
 * Builds 40 item copies in a row on Awake and hands their count to the EnhancedScroller. Items sit
 * 240 units apart from x 120, so the content is 9600 wide. The scroller gets one stop per item and
 * then pages to the first.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScrollView : MonoBehaviour
{
    [SerializeField]
    private GameObject levelItem;
    [SerializeField]
    private RectTransform content;

    [SerializeField]
    private EnhancedScroller scroller;
    private void Awake()
    {
        InitPageInfo();   
    }

    // Use this for initialization
    private void Start()
    {        
    }

    public void InitPageInfo()
    {
        var pos_x = 120f;
        var pos_y = -150f;
        int count = 40;
        for (int i = 0; i < count; i++)
        {
            GameObject temp = Instantiate(levelItem);
            temp.transform.SetParent(content);
            temp.transform.localScale = Vector3.one;
            temp.transform.GetComponent<RectTransform>().anchoredPosition = new Vector3(pos_x, pos_y, 0);
            temp.GetComponent<Item>().SetText(i);
            temp.SetActive(true);

            pos_x += 240f;
        }
        content.sizeDelta = new Vector2(240f * count, 300f);
        // ResetPos must come before pageTo, which rejects any index beyond the stop list.
        scroller.ResetPos(count);
        scroller.pageTo(0);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
