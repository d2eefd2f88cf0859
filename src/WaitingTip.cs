/*
 * Shows a waiting tip whose spinner appears half a second after enabling. The tip hides itself
 * after 3 seconds or when AdvertiseMgr raises its hide event.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WaitingTip : MonoBehaviour {

    public GameObject waitCirleGo;

    private float curTime;
    private float totalTime = 3.0f;
    private void OnEnable()
    {
        waitCirleGo.SetActive(false);
        curTime = 0;
        AdvertiseMgr.Instance.OnWaitingTipHideEvent += HideSelf;
        StartCoroutine(ShowImage());
    }

    private void OnDisable()
    {
        AdvertiseMgr.Instance.OnWaitingTipHideEvent -= HideSelf;
    }

    private IEnumerator ShowImage()
    {
        yield return new WaitForSeconds(0.5f);
        waitCirleGo.SetActive(true);
        
    }

    private void Update()
    {
        // The timer restarts from zero on each enable, because OnEnable clears it.
        curTime += Time.deltaTime;
        if (curTime >= totalTime)
        {
            HideSelf();
        }
    }

    private void HideSelf()
    {
        GetComponent<NewUITip>().Hide();
    }
}
