// Stand-in for NGUI's UIWidget.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int depth;
    public Color color = Color.white;
    public float alpha = 1;
    public int width, height;

    /// <summary>
    /// An empty body here; NGUI rounds the widget's local position and scale.
    /// </summary>
    public void MakePixelPerfect() { }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}
