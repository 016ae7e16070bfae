/*
 * Loads asset bundles one frame later through a one-shot load timer, caching each by url until
 * removeResource drops it from the cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadManager {
    private static LoadManager instance;
    private Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

    public static LoadManager getInstance()
    {
        return instance ?? (instance = new LoadManager());
    }

    public void LoadSceneUnity3d(string url, Action<LoadParam> callback)
    {
        FrameTimerManager.getTimer("load").add(0, 1, () => {
            AssetBundle bundle;
            // A url seen before reuses its cached bundle instead of creating another.
            if (!bundles.TryGetValue(url, out bundle))
                bundles[url] = bundle = AssetBundle.CreateFromFile(url);
            callback(new LoadParam { assetbundle = bundle });
        });
    }

    public void removeResource(string url)
    {
        bundles.Remove(url);
    }
}
