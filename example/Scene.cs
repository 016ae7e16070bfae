// The host's part: the login scene's objects as the Unity scene holds them, the frame loop and the typed commands.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Creates a named object, parented only when a parent is given; these names make up the slash
    /// paths that Find matches.
    /// </summary>
    static GameObject add(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    static UISprite sprite(string name, GameObject parent)
    {
        UISprite s = add(name, parent).AddComponent<UISprite>();
        s.spriteName = name;
        return s;
    }

    /// <summary>
    /// Puts a UILabel, a BoxCollider and the UIInput together on one object.
    /// </summary>
    static UIInput input(string name, GameObject parent)
    {
        GameObject go = add(name, parent);
        go.AddComponent<UILabel>();
        go.AddComponent<BoxCollider>();
        return go.AddComponent<UIInput>();
    }

    /// <summary>
    /// Sets the level to login, then builds the hierarchy; TopCamera is looked up by name later, by
    /// OperateAlert and TipDialog through DataUtils.
    /// </summary>
    public static void Build()
    {
        Application.LoadLevel("login");
        add("Main Camera").AddComponent<Camera>();
        add("TopCamera").AddComponent<Camera>();
        GameObject login = add("login");
        login.AddComponent<ServerProxy>();
        GamePanelDll panels = login.AddComponent<GamePanelDll>();
        UIAtlas atlas = add("LoginAtlas").AddComponent<UIAtlas>();
        atlas.texture = new Texture();
        login.AddComponent<Loginregister>().loginAtlas = atlas;

        GameObject start = add("StartPanel", login);
        GameStartPanelDll startPanel = start.AddComponent<GameStartPanelDll>();
        // Left disabled; under Unity rules its Start, which hooks btnLogin, waits until it is
        // enabled.
        startPanel.enabled = false;
        startPanel.txtAccount = input("txtAccount", start);
        startPanel.btnLogin = sprite("btnLogin", start).gameObject;

        panels.serverlistPanel = add("ServerListPanel", login);
        panels.serverlistPanel.AddComponent<ServerList>();
        // ServerList.Start finds this child by the exact name btnEnter.
        sprite("btnEnter", panels.serverlistPanel);
        panels.serverlistPanel.SetActive(false);

        GameObject model = add("model");
        model.AddComponent<ModelControl>();

        panels.rolePanel = add("RolePanel", login);
        panels.rolePanel.AddComponent<CreateRole>().model = model;
        GameRoleDll role = panels.rolePanel.AddComponent<GameRoleDll>();
        role.serverListPanel = panels.serverlistPanel;
        role.model = model;
        role.txtInput = input("txtInput", add("nameBox", panels.rolePanel));
        role.btnRandom = sprite("btnRandom", panels.rolePanel);
        role.btnBack = sprite("btnBack", panels.rolePanel);
        role.btnStart = sprite("btnStart", panels.rolePanel);
        role.roleImg = sprite("roleImg", panels.rolePanel);
        add("lblErrorMsg", panels.rolePanel).AddComponent<UILabel>();
        panels.rolePanel.SetActive(false);
    }

    /// <summary>
    /// Steps frames, sleeping 10 ms after each, until the realtime clock passes now plus seconds or
    /// until returns true, in which case it returns true; the do-while always steps once, so Run(0)
    /// is one frame.
    /// </summary>
    public static bool Run(float seconds, Func<bool> until = null)
    {
        float end = Time.realtimeSinceStartup + seconds;
        do
        {
            Application.Frame();
            if (until != null && until()) return true;
            Thread.Sleep(10);
        } while (Time.realtimeSinceStartup < end);
        return false;
    }

    static string path(GameObject go)
    {
        Transform parent = go.transform.parent;
        return parent == null ? go.name : path(parent.gameObject) + "/" + go.name;
    }

    /// <summary>
    /// Returns the first active object in GameObject.all order whose path ends with the given
    /// segments; the leading slash keeps segments whole, so Enter misses btnEnter but
    /// RolePanel/btnBack matches. No match gives null, and Click, Type and Drag then throw.
    /// </summary>
    public static GameObject Find(string name)
    {
        return GameObject.all.FirstOrDefault(g => g.activeInHierarchy && ("/" + path(g)).EndsWith("/" + name));
    }

    public static void Click(string name)
    {
        GameObject go = Find(name);
        // Invokes the click delegate directly, with no hit test; an object without a
        // UIEventListener throws here.
        go.GetComponent<UIEventListener>().onClick(go);
    }

    public static void Type(string name, string text)
    {
        UIInput input = Find(name).GetComponent<UIInput>();
        // Cleared first so no earlier value remains alongside the inserted text.
        input.value = "";
        input.Insert(text);
    }

    /// <summary>
    /// One frame pressed at the object's position, then one frame per unit of dx with mouseX at its
    /// sign, then release: dx = -3 gives three frames of mouseX = -1, and dx = 0 only the press
    /// frame.
    /// </summary>
    public static void Drag(string name, int dx)
    {
        Input.mousePosition = Find(name).transform.position;
        Input.mouseDown = Input.mouseHeld = true;
        Run(0);
        Input.mouseDown = false;
        for (int i = 0; i < Math.Abs(dx); i++)
        {
            Input.mouseX = Math.Sign(dx);
            Run(0);
        }
        Input.mouseX = 0;
        Input.mouseHeld = false;
    }

    /// <summary>
    /// One line per active object: its path plus any sprite name, label text, widget alpha, input
    /// value and non-zero rotation; then the level name and the keys of AudioManager.playing.
    /// </summary>
    public static string Show()
    {
        string text = "";
        foreach (GameObject go in GameObject.all.Where(g => g.activeInHierarchy).ToArray())
        {
            text += path(go);
            UISprite sprite = go.GetComponent<UISprite>();
            UILabel label = go.GetComponent<UILabel>();
            UIWidget widget = go.GetComponent<UIWidget>();
            UIInput input = go.GetComponent<UIInput>();
            Vector3 r = go.transform.localEulerAngles;
            if (sprite != null) text += " sprite=" + sprite.spriteName;
            if (label != null) text += " text=\"" + label.text + "\"";
            if (widget != null) text += " alpha=" + widget.alpha;
            if (input != null) text += " value=\"" + input.value + "\"";
            if (r.x != 0 || r.y != 0 || r.z != 0) text += " rotation=" + r;
            text += "\n";
        }
        return text + "level: " + Application.loadedLevelName + "\nsound: " + string.Join(", ", AudioManager.playing.Keys) + "\n";
    }
}
