// Stand-in for NGUI's NGUITools.
using UnityEngine;

/// <summary>
/// Sets only the size, from the widget's width and height; NGUI's version also sets the collider's
/// center to match the widget.
/// </summary>
public static class NGUITools
{
    public static BoxCollider AddWidgetCollider(GameObject go)
    {
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (box == null) box = go.AddComponent<BoxCollider>();
        UIWidget w = go.GetComponent<UIWidget>();
        if (w != null) box.size = new Vector3(w.width, w.height);
        return box;
    }
}
