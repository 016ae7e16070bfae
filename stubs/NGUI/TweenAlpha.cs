// Stand-in for NGUI's TweenAlpha: fades the widget's alpha to the value given over the time given.
using System;
using UnityEngine;

public class TweenAlpha : MonoBehaviour
{
    UIWidget widget;
    float from, to, start, duration;

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tween = go.GetComponent<TweenAlpha>();
        if (tween == null) tween = go.AddComponent<TweenAlpha>();
        tween.widget = go.GetComponent<UIWidget>();
        tween.from = tween.widget.alpha;
        tween.to = alpha;
        tween.start = Time.realtimeSinceStartup;
        tween.duration = duration;
        tween.enabled = true;
        return tween;
    }

    void Update()
    {
        // Fades linearly, with none of the delay, easing curve or onFinished callbacks of NGUI's
        // tweener.
        float t = Math.Min(1, (Time.realtimeSinceStartup - start) / duration);
        widget.alpha = from + (to - from) * t;
        if (t >= 1) enabled = false;
    }
}
