// Stand-in for Unity's Component.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
    public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

    public T GetComponent<T>() where T : Component
    {
        return gameObject.GetComponent<T>();
    }

    internal virtual Component CopyTo(GameObject go)
    {
        // Fields keep pointing at the original's objects; Unity's Instantiate remaps references
        // inside the copied hierarchy to the copy.
        Component c = (Component)MemberwiseClone();
        c.gameObject = go;
        return c;
    }

    internal virtual void Kill() { destroyed = true; }
}
