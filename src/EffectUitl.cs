/*
 * resetShader takes a Transform and changes nothing.
 */
using UnityEngine;

public class EffectUitl {
    public static void resetShader(Transform t)
    {
    }
}
