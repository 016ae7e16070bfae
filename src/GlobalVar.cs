/*
 * scaleRatio is the smaller of width/1136 and height/640; 1136 by 1280 gives 1.
 */
using System;
using UnityEngine;

public class GlobalVar {
    public static float scaleRatio { get { return Math.Min(Screen.width / 1136f, Screen.height / 640f); } }
}
