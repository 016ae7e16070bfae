/*
 * Tracks one indicator object: Show destroys any previous one, then parents a new one to the given
 * object; Hide destroys it.
 */
using UnityEngine;

public class ActivityIndicatorPrefab {
    private static GameObject indicator;

    public static void Show(GameObject parent)
    {
        Hide();
        indicator = new GameObject("ActivityIndicator");
        indicator.transform.parent = parent.transform;
    }

    public static void Hide()
    {
        if (indicator != null)
            Object.Destroy(indicator);
    }
}
