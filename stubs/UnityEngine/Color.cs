// Stand-in for Unity's Color.
namespace UnityEngine;

public struct Color
{
    public float r, g, b, a;
    public static readonly Color white = new Color(1, 1, 1, 1);
    public static readonly Color black = new Color(0, 0, 0, 1);
    public static readonly Color yellow = new Color(1, 0.92f, 0.016f, 1);

    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}
