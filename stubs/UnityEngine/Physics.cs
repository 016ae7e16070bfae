// Stand-in for Unity's Physics: a ray hits the nearest active BoxCollider whose box, seen from the front, holds its origin.
using System;

namespace UnityEngine;

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        hit = new RaycastHit();
        float near = float.MaxValue;
        foreach (GameObject go in GameObject.all)
        {
            BoxCollider box = go.GetComponent<BoxCollider>();
            if (box == null || !box.enabled || !go.activeInHierarchy) continue;
            Vector3 c = go.transform.position + box.center;
            if (Math.Abs(ray.origin.x - c.x) <= box.size.x / 2 && Math.Abs(ray.origin.y - c.y) <= box.size.y / 2 && c.z < near)
            {
                near = c.z;
                hit.collider = box;
            }
        }
        return hit.collider != null;
    }
}
