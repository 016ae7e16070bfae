/*
 * A list cell for one server entry. createChildren builds a background sprite that acts as the
 * click target, a status icon and a name label. A click deselects the cell held in the static
 * selectedCell, selects this one and copies its data into ServerList.selectCell. setData then
 * rechecks selection, fills in the name and icon, and fires onChange.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class ServerLIstCell : ListCell {
    private UISprite imgState;
    private UILabel lblServerName;
    private UILabel lblState;
    private UISprite bg;
    public string zoneName = "";
    public UIEventListener.VoidDelegate onChange;
    /// <summary>
    /// Static, so only one cell in any list shows as selected; ServerProxy clears it before leaving
    /// the scene.
    /// </summary>
    public static ServerLIstCell selectedCell;
    private GameObject selectEffect;
    private bool isLoad = false;
    public bool hideBg = false;
    public bool showBg0 = false;


    /// <summary>
    /// Status names split from one localized comma-separated string; getState reads it at status
    /// plus one.
    /// </summary>
    private string[] states = Lang.getValue("107486").Split(',');

    protected override void createChildren() {

        UIAtlas atlas = Loginregister.atlas;

        bg = UICreate.createUISprite(gameObject, "server_default", -80, 0, this.onClick, atlas);
        bg.gameObject.AddComponent<UIDragPanelContents>();
        bg.SetDimensions(281,63);
        imgState = UICreate.createUISprite(gameObject,"state3",-174,20,null,atlas);
        lblServerName = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lblServerName.fontSize = 21;
        lblServerName.transform.localPosition = new Vector3(-140, -2);
        lblServerName.color = new Color32(139, 80, 41, 255);
    }

    public void selected(bool s) {
        if (bg == null) {
            return;
        }
        if (s) {
            bg.spriteName = "server_select";
            selectedCell = this;
            if (selectEffect == null)
                selectEffect = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_selSev", "effects"), -84f, 0).gameObject;
            selectEffect.SetActive(true);
        }
        else {
            bg.spriteName = "server_default";
            if (selectEffect != null)
                selectEffect.SetActive(false);
        }
    }

    private void onClick(GameObject g) {
        if (selectedCell != null) {
            selectedCell.selected(false);
        }
        selected(true);
        ServerList.selectCell.setValue(data);

        AudioUtil.playBeginClickBtnSound("btn_1");
    }

    protected override void setData(object data) {
        if (lblServerName == null)
            return;
        // A reference comparison: the cell is selected only if it holds the very object that a
        // click copied into selectCell.
        selected(ServerList.selectCell.data == data);
        lblServerName.text = JsonUtil.getString(data, "name");
        int q = JsonUtil.getInt(data,"status");
        if (onChange != null)
            onChange(gameObject);
        if (imgState == null)
            return;
        // A status of -1 blackens the background, and the icon still gets the sprite name state-1.
        if (q == -1)
            bg.color = Color.black;
        imgState.spriteName = "state" + q;
        imgState.MakePixelPerfect();
    }

    public string getState() {
        int i = JsonUtil.getInt(data, "status");
        // Offset by one, so status -1 reads states[0] and status 2 reads states[3].
        return states[i + 1];

    }
}
