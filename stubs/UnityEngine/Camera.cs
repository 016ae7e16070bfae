// Stand-in for Unity's Camera; a ray starts at the screen point and looks into the scene.
namespace UnityEngine;

public class Camera : Behaviour
{
    public float depth;

    public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
}
