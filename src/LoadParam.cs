/*
 * Carries the bundle that LoadManager passes to its callbacks.
 */
using UnityEngine;

public class LoadParam {
    public AssetBundle assetbundle;
}
