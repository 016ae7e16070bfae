/*
 * Follows the sign-in path against the game server process: validation and the heartbeat, an empty
 * account, a ban, accounts with and without a role, and breaking and remaking connections. Most
 * checks count lines in the server's log, each keyed by that test's own account name.
 */
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    [Fact]
    public void ValidationOpensTheGatewayAndSendsTheHeartbeat()
    {
        Play.Enter("net1");
        Assert.True(Play.Until(() => Play.Count("10600101 net1") == 1));
        Assert.True(Play.Until(() => Play.Count("10999999 net1") == 1));
    }

    [Fact]
    public void AnEmptyAccountIsRefusedAndTheListReloads()
    {
        Play.Login("");
        object error = null;
        // Registered before the click so an error raised in the frames that follow is caught.
        MsgUtil.addEventListener("connectError", e => error = e);
        GameObject cell = Scene.Find("server1");
        Scene.Click("btnEnter");
        Assert.True(Play.Until(() => error != null));
        Assert.Equal(-1, error);
        // The old cell compares equal to null once destroyed, since Object's == treats destroyed
        // objects as null, so this shows the list was built anew.
        Assert.True(cell == null && Scene.Find("server1") != null);
    }

    [Fact]
    public void ABannedAccountGetsTheMinutesLeft()
    {
        // "banned" is the account Play starts the server with after --ban.
        Play.Enter("banned");
        Assert.True(Play.Until(() => Scene.Find("TipDialog/Label") != null));
        string text = Play.Get<UILabel>("TipDialog/Label").text;
        // The text must be Lang key 10014 formatted with some minute count from 1 to 60.
        Assert.Contains(text, Enumerable.Range(1, 60).Select(m => string.Format(Lang.getValue("10014"), m)));
        Scene.Click("TipDialog/btn_ok");
        Assert.Null(Scene.Find("TipDialog"));
    }

    [Fact]
    public void AnAccountWithARoleEntersTheGame()
    {
        Play.OpenCreateRole("net3");
        Scene.Click("btnStart");
        Assert.True(Play.Until(() => Application.loadedLevelName == "test"));
        Play.Enter("net3");
        Assert.True(Play.Until(() => Application.loadedLevelName == "test"));
        Assert.Equal(1, Play.Count("10600105 net3"));
        Assert.Empty(AudioManager.playing);
        // LoadLevel destroys every root object and, through Destroy, all its children, so nothing
        // of the login scene may remain.
        Assert.Empty(GameObject.all);
    }

    [Fact]
    public void AnAccountWithoutARoleGetsTheCreateRolePanel()
    {
        Play.Enter("net4");
        Assert.True(Play.Until(() => Scene.Find("RolePanel") != null));
        Assert.Null(Scene.Find("ServerListPanel"));
        Assert.NotNull(Scene.Find("model"));
        Play.Get<ServerProxy>("login").createRoleCon();
        // createRoleCon must make the server log a second "10600101 net4" line.
        Assert.True(Play.Until(() => Play.Count("10600101 net4") == 2));
    }

    [Fact]
    public void BreakingTheConnectionsLetsTheAccountConnectAgain()
    {
        Play.OpenCreateRole("net5");
        Play.Get<ServerProxy>("login").breakValidationCon();
        Assert.True(Play.Until(() => Play.Count("close net5") == 2));
        Play.Get<ServerProxy>("login").connect("127.0.0.1", Play.port);
        Assert.True(Play.Until(() => Play.Count("10600101 net5") == 2));
    }
}
