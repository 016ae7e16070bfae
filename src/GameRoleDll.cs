/*
 * Holds the role panel's references that Scene.Build assigns, with no behavior.
 */
using UnityEngine;

public class GameRoleDll : MonoBehaviour {
    public GameObject serverListPanel;
    public GameObject model;
    public UIInput txtInput;
    public UISprite btnRandom;
    public UISprite btnBack;
    public UISprite btnStart;
    public UISprite roleImg;
}
