// Stand-in for Unity's Resources: nothing is held in memory to unload.
namespace UnityEngine;

public static class Resources
{
    public static void UnloadAsset(Object asset) { }
}
