/*
 * Calls onExitAnimation once when the realtime clock passes end; Start puts end one second ahead,
 * and an end of zero or less disables it.
 */
using System;
using UnityEngine;

public class AnimationListener : MonoBehaviour {
    public Action onExitAnimation;
    public string clip = "show";
    public float end;

    void Start()
    {
        end = Time.realtimeSinceStartup + 1;
    }

    void Update()
    {
        if (end > 0 && Time.realtimeSinceStartup >= end)
        {
            end = 0;
            if (onExitAnimation != null)
                onExitAnimation();
        }
    }
}
