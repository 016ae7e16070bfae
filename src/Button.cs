/*
 * An empty MonoBehaviour, usable only as a marker component.
 */
using UnityEngine;

public class Button : MonoBehaviour {
}
