/*
 * Drives the target's AnimationListener: SetAction stores the clip (0 stand, 1 attack) and, for a
 * non-looping attack, an end of now plus 1/speed, 0.5 s at speed 2; stand or loop sets 0, so no
 * exit fires.
 */
using UnityEngine;

public class AnimatorControl {
    private static readonly string[] clips = { "stand", "attack" };
    private GameObject target;

    public AnimatorControl(GameObject target)
    {
        this.target = target;
    }

    public void SetAction(int action, float speed, bool loop)
    {
        AnimationListener listener = target.GetComponent<AnimationListener>();
        listener.clip = clips[action];
        listener.end = loop || action == 0 ? 0 : Time.realtimeSinceStartup + 1 / speed;
    }

    public bool IsPlaying(string name)
    {
        AnimationListener listener = target.GetComponent<AnimationListener>();
        return listener != null && listener.clip == name;
    }
}
