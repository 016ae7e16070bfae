// Stand-in for NGUI's UIButtonScale.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
}
