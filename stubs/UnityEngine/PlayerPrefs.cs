// Stand-in for Unity's PlayerPrefs, kept in memory.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

    public static void SetInt(string key, int value) { ints[key] = value; }
    public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
}
