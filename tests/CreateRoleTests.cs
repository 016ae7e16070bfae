/*
 * Tests the create-role screen through clicks, typing and frames, checking sprites, the name
 * field, alerts and the server's log. Each test signs in with its own account because all tests
 * share one server process and one log, so a count such as "close cr7" sees only that test's
 * lines.
 */
using UnityEngine;
using Xunit;

public class CreateRoleTests
{
    static string Sprite(string name) { return Play.Get<UISprite>(name).spriteName; }

    static UIInput Name { get { return Play.Get<UIInput>("txtInput"); } }

    [Fact]
    public void TheScreenOpensWithARandomCareerAndName()
    {
        Play.OpenCreateRole("cr1");
        int career = PlayerPrefs.GetInt("career");
        // The object keeps the name caree_icon_1 and only its sprite follows the career; career 3,
        // for example, gives caree_icon_3.
        Assert.Equal("caree_icon_" + career, Sprite("caree_icon_1"));
        Assert.Equal("desc_" + career, Sprite("desc_1"));
        // Only the chosen career shows its plain sprite; with career 2 the others read career_1_2
        // and career_3_2.
        for (int i = 1; i <= 3; i++)
            Assert.Equal(i == career ? "career_" + i : "career_" + i + "_2", Sprite("career_" + i));
        Assert.NotNull(Scene.Find("TopCamera/role_bg"));
        Assert.Equal(12, Name.characterLimit);
        // Career 2 must get a name starting "Mei", the others one starting "Jun".
        Assert.StartsWith(career == 2 ? "Mei" : "Jun", Name.value);
    }

    [Fact]
    public void ChoosingACareerShowsIt()
    {
        Play.OpenCreateRole("cr2");
        Scene.Click("career_2");
        Assert.Equal("career_2", Sprite("career_2"));
        Assert.Equal("career_1_2", Sprite("career_1"));
        Assert.Equal("caree_icon_2", Sprite("caree_icon_1"));
        Assert.Equal("desc_2", Sprite("desc_1"));
        // Choosing career 2 is expected to swap the model cj_u1 for cj_u3 within the frames Until
        // runs.
        Assert.True(Play.Until(() => Scene.Find("cj_u3") != null && Scene.Find("cj_u1") == null));
    }

    [Fact]
    public void TheRandomNameFollowsTheCareer()
    {
        Play.OpenCreateRole("cr3");
        Scene.Click("career_2");
        Scene.Click("btnRandom");
        Assert.True(Play.Until(() => Name.value.StartsWith("Mei")));
        Scene.Click("career_3");
        Scene.Click("btnRandom");
        Assert.True(Play.Until(() => Name.value.StartsWith("Jun")));
    }

    [Fact]
    public void TheNameTakesOnlyLettersDigitsAndIdeographs()
    {
        Play.OpenCreateRole("cr4");
        Scene.Type("txtInput", "ab_c 中1!");
        // Underscore, space and "!" are dropped; the letters, the ideograph and the digit stay in
        // order.
        Assert.Equal("abc中1", Name.value);
    }

    [Fact]
    public void StartRefusesAnEmptyOrBannedName()
    {
        Play.OpenCreateRole("cr5");
        // A blank name must give alert 107478, while xAdmin and a\b must both give 100686.
        foreach (string name in new[] { " ", "xAdmin", "a\\b" })
        {
            Name.value = name;
            Scene.Click("btnStart");
            Assert.Equal(Lang.getValue(name == " " ? "107478" : "100686"), Play.Get<UILabel>("OperateAlert").text);
        }
        Assert.Null(Scene.Find("ActivityIndicator"));
    }

    [Fact]
    public void StartCreatesTheRoleOrShowsTheServersError()
    {
        Play.OpenCreateRole("cr6");
        // Kept so the second account asks for a name the first has just taken.
        string taken = Name.value;
        Scene.Click("btnStart");
        Assert.True(Play.Until(() => Application.loadedLevelName == "test"));
        Play.OpenCreateRole("cr6b");
        Name.value = taken;
        Scene.Click("btnStart");
        // The clash must show the text for -1003, which then has to fade below half alpha.
        Assert.True(Play.Until(() => Play.Get<UILabel>("lblErrorMsg").text == ErrorUtil.getValue(-1003)));
        Assert.True(Play.Until(() => Play.Get<UILabel>("lblErrorMsg").alpha < 0.5));
        Scene.Click("btnStart");
        Assert.Null(Scene.Find("ActivityIndicator"));
    }

    [Fact]
    public void BackReturnsToTheServerList()
    {
        Play.OpenCreateRole("cr7");
        Scene.Click("btnBack");
        Assert.Null(Scene.Find("model"));
        Assert.Null(Scene.Find("RolePanel"));
        Assert.NotNull(Scene.Find("ServerListPanel"));
        // The server must log two closed connections for this account.
        Assert.True(Play.Until(() => Play.Count("close cr7") == 2));
    }

    [Fact]
    public void EnterGameCreatesOneRoleNamedByTheServer()
    {
        Play.OpenCreateRole("cr8");
        // EnterGame is queued on the default frame timer instead of clicked; exactly one "10600102
        // cr8" line must follow.
        FrameTimerManager.getTimer("default").add(0, 0, Play.Get<CreateRole>("RolePanel").EnterGame);
        Assert.True(Play.Until(() => Application.loadedLevelName == "test"));
        Assert.Equal(1, Play.Count("10600102 cr8"));
    }
}
