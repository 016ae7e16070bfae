// Stand-in for Unity's UnityEngine.Object: names, Instantiate as a deep copy, Destroy, and Unity's null for destroyed objects.
namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }
    internal bool destroyed;

    public static Object Instantiate(Object original)
    {
        return ((GameObject)original).Clone(null);
    }

    /// <summary>
    /// Takes effect at once, where Unity's Destroy waits until the end of the current frame.
    /// </summary>
    public static void Destroy(Object obj)
    {
        GameObject go = obj as GameObject;
        if (go is null)
        {
            Component c = (Component)obj;
            c.gameObject.components.Remove(c);
            c.Kill();
            return;
        }
        if (go.destroyed) return;
        go.destroyed = true;
        GameObject.all.Remove(go);
        foreach (Transform child in go.transform.children.ToArray())
            Destroy(child.gameObject);
        go.transform.parent = null;
        foreach (Component c in go.components.ToArray())
            c.Kill();
    }

    static bool dead(Object o) { return o is null || o.destroyed; }
    public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || dead(a) && dead(b); }
    public static bool operator !=(Object a, Object b) { return !(a == b); }
    public override bool Equals(object o) { return base.Equals(o); }
    public override int GetHashCode() { return base.GetHashCode(); }
}
