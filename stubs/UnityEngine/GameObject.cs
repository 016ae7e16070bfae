// Stand-in for Unity's GameObject; all holds the scene's objects in creation order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    public static readonly List<GameObject> all = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    public bool activeSelf = true;
    public int layer;
    public readonly Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public bool activeInHierarchy
    {
        get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    public void SetActive(bool value) { activeSelf = value; }

    public T GetComponent<T>() where T : Component
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public T AddComponent<T>() where T : Component
    {
        return (T)AddComponent(typeof(T));
    }

    public Component AddComponent(Type type)
    {
        // No Awake or OnEnable is sent here, unlike Unity's AddComponent on an active object.
        Component c = (Component)Activator.CreateInstance(type);
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public static GameObject Find(string name)
    {
        // Matches the name alone, so a path such as "a/b" finds nothing; Unity's Find follows such
        // a path down the hierarchy.
        return all.Find(g => g.name == name && g.activeInHierarchy);
    }

    internal GameObject Clone(Transform parent)
    {
        GameObject copy = new GameObject(name) { activeSelf = activeSelf, layer = layer };
        copy.transform.parent = parent;
        copy.transform.localPosition = transform.localPosition;
        copy.transform.localScale = transform.localScale;
        copy.transform.localEulerAngles = transform.localEulerAngles;
        foreach (Component c in components.Skip(1))
            copy.components.Add(c.CopyTo(copy));
        foreach (Transform child in transform.children)
            child.gameObject.Clone(copy.transform);
        return copy;
    }
}
