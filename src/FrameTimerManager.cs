/*
 * Named timers: getInstance keeps one component per name on its own GameObject, add schedules a
 * handler every interval seconds, and Update fires due entries against the realtime clock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FrameTimerManager : MonoBehaviour {
    private class Entry
    {
        public float interval, next;
        public int count;
        public Action handler;
    }

    private static Dictionary<string, FrameTimerManager> timers = new Dictionary<string, FrameTimerManager>();
    private List<Entry> entries = new List<Entry>();

    public static FrameTimerManager getInstance(string name)
    {
        FrameTimerManager timer;
        if (!timers.TryGetValue(name, out timer) || timer == null)
            timers[name] = timer = new GameObject("FrameTimer_" + name).AddComponent<FrameTimerManager>();
        return timer;
    }

    public static FrameTimerManager getTimer(string name)
    {
        return getInstance(name);
    }

    public void add(float seconds, int count, Action handler)
    {
        // A positive count fires that many times then drops the entry; zero or negative repeats
        // until removed.
        entries.Add(new Entry { interval = seconds, next = Time.realtimeSinceStartup + seconds, count = count, handler = handler });
    }

    public void remove(Action handler)
    {
        entries.RemoveAll(e => e.handler == handler);
    }

    public void dispose()
    {
        entries.Clear();
    }

    public static void clear()
    {
        foreach (FrameTimerManager timer in timers.Values)
            Destroy(timer.gameObject);
        timers.Clear();
    }

    void Update()
    {
        float now = Time.realtimeSinceStartup;
        // Iterates a snapshot and skips entries a handler already removed this pass; the next time
        // is set from now, so a late frame delays later firings.
        foreach (Entry e in entries.ToArray())
        {
            if (now < e.next || !entries.Contains(e))
                continue;
            e.next = now + e.interval;
            // Removed before the handler runs: add(0, 1, h) fires exactly once, on the first
            // Update.
            if (e.count > 0 && --e.count == 0)
                entries.Remove(e);
            e.handler();
        }
    }
}
