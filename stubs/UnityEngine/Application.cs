// Stand-in for Unity's Application. Frame runs one frame as Unity does: each enabled behaviour of an active object
// gets Start once before its first update, then FixedUpdate and Update.
using System.Linq;

namespace UnityEngine;

public enum RuntimePlatform { LinuxPlayer, WindowsWebPlayer }

public static class Application
{
    public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
    public static bool runInBackground;
    public static string loadedLevelName = "";

    public static void LoadLevel(string name)
    {
        loadedLevelName = name;
        foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null).ToArray())
            Object.Destroy(go);
    }

    public static void Frame()
    {
        foreach (string message in new[] { "FixedUpdate", "Update" })
            foreach (GameObject go in GameObject.all.ToArray())
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (b.destroyed || !b.enabled || !go.activeInHierarchy) continue;
                    if (!b.started)
                    {
                        b.started = true;
                        b.Send("Start");
                    }
                    b.Send(message);
                }
    }
}
