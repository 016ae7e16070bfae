// Stand-in for Unity's MonoBehaviour: its message methods (Start, FixedUpdate, Update, OnDestroy), private ones too, are found by reflection.
using System;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    internal bool started;

    internal void Send(string message)
    {
        for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (m == null) continue;
            // A coroutine Start only returns its enumerator here, unrun; Unity runs it as a
            // coroutine.
            try { m.Invoke(this, null); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
            return;
        }
    }

    internal override Component CopyTo(GameObject go)
    {
        MonoBehaviour b = (MonoBehaviour)base.CopyTo(go);
        b.started = false;
        return b;
    }

    internal override void Kill()
    {
        base.Kill();
        Send("OnDestroy");
    }
}
