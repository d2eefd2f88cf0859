/*
 * Repeats an attention animation on a button while it is enabled. A coroutine builds a DOTween
 * sequence, waits for its full duration and then builds the next, so passes never overlap.
 * Disabling stops the loop and completes the current sequence.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class VedioButtonAnimation : MonoBehaviour {

    private bool isStartTween;//是否开始动画
    private RectTransform rect;
    private Coroutine _coroutine;
    private Sequence _sequence;
    private void OnEnable()
    {
        rect = transform.GetComponent<RectTransform>();
        isStartTween = true;
        // The handle is kept so OnDisable can stop the loop, and there the running pass is finished;
        // re-enabling starts a fresh coroutine.
        _coroutine = StartCoroutine(VedioTweenCoroutine());
    }

    private void OnDisable()
    {
        if (_coroutine!=null)
        {
            StopCoroutine(_coroutine);
        }
        if (_sequence!=null)
        {
            // Killing with completion jumps the tweens to their end values, so scale and rotation
            // settle instead of stopping mid-shake.
            _sequence.Kill(true);
        }
    }

    /// <summary>
    /// 动画协成
    /// </summary>
    /// <returns></returns>
    private  IEnumerator VedioTweenCoroutine()
    {
        while (isStartTween)
        {
            var intervalTime=VedioButtonDoTween();
            yield return  new WaitForSeconds(intervalTime);
        }
    }


    /// <summary>
    /// 视频按钮动画
    /// </summary>
    private  float VedioButtonDoTween()
    {
        // Each pass scales to 1, pops to 1.3, shakes five degrees each way, returns to rest and
        // scales back to 1.
        _sequence = DOTween.Sequence();
        _sequence.Append(rect.DOScale(1, 0.5f));
        _sequence.Append(rect.DOScale(1.3f, 0.2f));
        var angle = 5f;
        _sequence.Append(rect.DORotate(Vector3.forward*angle, 0.05f));
        _sequence.Append(rect.DORotate(Vector3.back*angle, 0.1f));
        _sequence.Append(rect.DORotate(Vector3.forward*angle, 0.1f));
        _sequence.Append(rect.DORotate(Vector3.back*angle, 0.1f));
        _sequence.Append(rect.DORotate(Vector3.forward*angle, 0.1f));
        _sequence.Append(rect.DORotate(Vector3.back*angle, 0.1f));
        _sequence.Append(rect.DORotate(Vector3.zero, 0.05f));
        _sequence.Append(rect.DOScale(1, 0.2f));
        // Scaling to the scale it already has holds still for 1.5 seconds. This pads the pass to 3
        // seconds: 0.5 + 0.2 + 0.05 + 5 × 0.1 + 0.05 + 0.2 + 1.5.
        _sequence.Append(transform.DOScale(1.0f, 1.5f));
        return _sequence.Duration();
    }
}
