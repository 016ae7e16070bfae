// Stand-in for Unity's AssetBundle: a placeholder bundle is a text file, one line a GameObject path followed by the
// names of the components to add to it (UnityEngine's or the game's).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public class AssetBundle : Object
{
    string[] lines;

    public static AssetBundle CreateFromFile(string path)
    {
        return new AssetBundle { lines = File.ReadAllLines(path), name = path };
    }

    public Object Load(string name, Type type)
    {
        Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();
        foreach (string line in lines)
        {
            string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts[0] != name && !parts[0].StartsWith(name + "/")) continue;
            int slash = parts[0].LastIndexOf('/');
            GameObject go = new GameObject(parts[0].Substring(slash + 1));
            GameObject.all.Remove(go);
            if (slash > 0) go.transform.parent = built[parts[0].Substring(0, slash)].transform;
            foreach (string component in parts.Skip(1))
                go.AddComponent(AppDomain.CurrentDomain.GetAssemblies()
                    .Select(a => a.GetType(component) ?? a.GetType("UnityEngine." + component)).First(t => t != null));
            built[parts[0]] = go;
        }
        GameObject root;
        return built.TryGetValue(name, out root) ? root : null;
    }
}
