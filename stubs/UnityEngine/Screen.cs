// Stand-in for Unity's Screen.
namespace UnityEngine;

public static class Screen
{
    public static int width = 1136;
    public static int height = 640;
    public static int sleepTimeout;
}
