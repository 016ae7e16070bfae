// Stand-in for Unity's Input: the host sets the mouse's position, its left button and its movement.
namespace UnityEngine;

public static class Input
{
    public static Vector3 mousePosition;
    public static bool mouseDown, mouseHeld;
    public static float mouseX;

    public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
    public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
    public static float GetAxis(string axis) { return axis == "Mouse X" ? mouseX : 0; }
}
