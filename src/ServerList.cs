/*
 * Manages the server list panel: loadServerList rebuilds one cell per entry of a JSON array and
 * selects the first, and btnEnter connects the parent's ServerProxy to the selected entry's ip and
 * port.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public class ServerList : MonoBehaviour {
    public static ListCell selectCell;

    void Start()
    {
        UIEventListener.Get(transform.Find("btnEnter").gameObject).onClick = onEnter;
    }

    public void loadServerList()
    {
        foreach (ServerLIstCell cell in Enumerable.Range(0, transform.childCount).Select(i => transform.GetChild(i).GetComponent<ServerLIstCell>()).ToArray())
            if (cell != null)
                Destroy(cell.gameObject);
        // SERVER_LIST, when set, overrides the default file beside the app; the root must be a
        // JSON array with at least one entry, or this method throws.
        string path = Environment.GetEnvironmentVariable("SERVER_LIST") ?? AppContext.BaseDirectory + "Resources/serverlist.json";
        object[] servers = JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateArray().Select(e => (object)e).ToArray();
        // selectCell is static, so every ServerList shares it.
        if (selectCell == null)
            selectCell = gameObject.AddComponent<ListCell>();
        selectCell.setValue(servers[0]);
        for (int i = 0; i < servers.Length; i++)
        {
            GameObject go = new GameObject("server" + (i + 1));
            go.transform.parent = transform;
            // Rows step down 70 units from y = 150: 150, 80, 10.
            go.transform.localPosition = new Vector3(0, 150 - i * 70, 0);
            go.AddComponent<ServerLIstCell>().setValue(servers[i]);
        }
    }

    private void onEnter(GameObject g)
    {
        AudioUtil.playBeginClickBtnSound("btn_1");
        transform.parent.GetComponent<ServerProxy>().connect(JsonUtil.getString(selectCell.data, "ip"), JsonUtil.getInt(selectCell.data, "port"));
    }
}
