/*
 * Holds the server-list and role panel references that Scene.Build assigns.
 */
using UnityEngine;

public class GamePanelDll : MonoBehaviour {
    public GameObject serverlistPanel;
    public GameObject rolePanel;
}
