// Stand-in for Unity's Transform: the hierarchy and local position, scale and rotation; position adds up the local positions.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    internal readonly List<Transform> children = new List<Transform>();
    Transform _parent;
    public Vector3 localPosition;
    public Vector3 localScale = Vector3.one;
    public Vector3 localEulerAngles;

    public Transform parent
    {
        get { return _parent; }
        // Keeps the local position; Unity's parent setter keeps the world position instead.
        set
        {
            if (_parent != null) _parent.children.Remove(this);
            _parent = value;
            if (value != null) value.children.Add(this);
        }
    }

    /// <summary>
    /// Ignores the parents' rotation and scale, which Unity's position applies.
    /// </summary>
    public Vector3 position { get { return parent == null ? localPosition : parent.position + localPosition; } }
    public int childCount { get { return children.Count; } }
    public Transform GetChild(int index) { return children[index]; }
    public void Rotate(Vector3 eulerAngles) { localEulerAngles = localEulerAngles + eulerAngles; }
    public Transform FindChild(string path) { return Find(path); }

    public Transform Find(string path)
    {
        Transform t = this;
        foreach (string n in path.Split('/'))
            if ((t = t.children.Find(c => c.name == n)) == null) return null;
        return t;
    }
}
