// Stand-in for NGUI's UIAtlas.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public Texture texture;
}
