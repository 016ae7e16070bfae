/*
 * TopCamera searches for the object named TopCamera on every access.
 */
using UnityEngine;

public class DataUtils {
    public static GameObject TopCamera { get { return GameObject.Find("TopCamera"); } }
}
