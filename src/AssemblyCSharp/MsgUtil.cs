/*
 * Routes events by string name to lists of handlers; Connection dispatches packets here under
 * their command number, and Net raises its own named events the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace AssemblyCSharp
{
    public class MsgUtil
    {
        private static Dictionary<string, List<Action<object>>> listeners = new Dictionary<string, List<Action<object>>>();

        public static void addEventListener(string name, Action<object> listener)
        {
            if (!listeners.ContainsKey(name))
                listeners[name] = new List<Action<object>>();
            // Adding the same handler twice makes it run twice per call.
            listeners[name].Add(listener);
        }

        public static void removeEventListener(string name) { listeners.Remove(name); }

        public static void removeEventListener(string name, Action<object> listener)
        {
            if (listeners.ContainsKey(name))
                listeners[name].Remove(listener);
        }

        public static void removeAllEventListener() { listeners.Clear(); }

        public static void callFunc(string name, object arg)
        {
            // Iterates a copy, so handlers may add or remove listeners during dispatch; an unknown
            // name does nothing.
            if (listeners.ContainsKey(name))
                foreach (Action<object> listener in listeners[name].ToArray())
                    listener(arg);
        }

        public static object unSerialize(byte[] body, Type type)
        {
            return Serializer.NonGeneric.Deserialize(type, new MemoryStream(body));
        }
    }
}
