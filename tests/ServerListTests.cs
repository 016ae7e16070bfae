/*
 * Checks the server list shown after logging in: one cell per server, with its label, state sprite
 * and color. Also checks that clicking a cell selects it and that entering connects to the chosen
 * server.
 */
using UnityEngine;
using Xunit;

public class ServerListTests
{
    [Fact]
    public void StartShowsACellPerServer()
    {
        Play.Login("list1");
        Assert.Null(Scene.Find("StartPanel"));
        Assert.Equal("A", Play.Get<UILabel>("server1/Label").text);
        Assert.Equal("state1", Play.Get<UISprite>("server1/state3").spriteName);
        Assert.Equal(Color.black, Play.Get<UISprite>("server2/server_default").color);
        Assert.Equal("Maintenance", Play.Get<ServerLIstCell>("server2").getState());
        // Only two servers are expected here, so no third cell exists.
        Assert.Null(Scene.Find("server3"));
    }

    [Fact]
    public void ClickingACellChoosesIt()
    {
        Play.Login("list2");
        Scene.Click("server2/server_default");
        // The test waits for the selection marker before it checks the sprites.
        Assert.True(Play.Until(() => Scene.Find("server2/GUI_selSev/GUI_selSev") != null));
        Assert.Equal("server_select", Play.Get<UISprite>("server2/server_default").spriteName);
        Assert.Equal("server_default", Play.Get<UISprite>("server1/server_default").spriteName);
        Assert.Null(Scene.Find("server1/GUI_selSev"));
        // The static selectCell must refer to the same data object as the clicked cell.
        Assert.Same(Play.Get<ServerLIstCell>("server2").data, ServerList.selectCell.data);
    }

    [Fact]
    public void EnterConnectsToTheChosenServer()
    {
        Play.Enter("list3");
        Assert.True(Play.Until(() => Play.Count("10700101 list3") == 1));
    }
}
