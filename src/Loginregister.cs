/*
 * Start copies loginAtlas into the static atlas that TipDialog buttons use.
 */
using UnityEngine;

public class Loginregister : MonoBehaviour {
    public static UIAtlas atlas;
    public UIAtlas loginAtlas;

    void Start()
    {
        atlas = loginAtlas;
    }
}
