/*
 * Checks that a freshly built and run scene opens on an enabled start panel.
 */
using Xunit;

public class SceneTests
{
    [Fact]
    public void TheSceneStartsOnTheStartPanel()
    {
        Scene.Build();
        Scene.Run(0);
        Assert.True(Play.Get<GameStartPanelDll>("StartPanel").enabled);
        Assert.Contains("login/StartPanel/txtAccount", Scene.Show());
    }
}
