// Stand-in for Unity's Time, on the real clock.
using System.Diagnostics;

namespace UnityEngine;

public static class Time
{
    static readonly Stopwatch clock = Stopwatch.StartNew();

    public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
}
