/*
 * Checks the career model on the built scene: which model object, camera and sound are active
 * after setModel, hiding and showing it with setVisible, and turning it by dragging.
 * ShowFirstModel waits for CJ_All, then for model 1's object cj_u1, before each test acts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ModelTests
{
    static ModelControl ShowFirstModel()
    {
        Scene.Build();
        Assert.True(Play.Until(() => Scene.Find("CJ_All") != null));
        ModelControl model = Play.Get<ModelControl>("model");
        model.setModel(1);
        Assert.True(Play.Until(() => Scene.Find("cj_u1") != null));
        return model;
    }

    [Fact]
    public void SetModelShowsTheCareersModelAndCamera()
    {
        ShowFirstModel().setModel(2);
        // Checked with no frames run between, so setModel(2) must swap cj_u1 and camera1 for cj_u3
        // and camera3 at once.
        Assert.NotNull(Scene.Find("cj_u3"));
        Assert.NotNull(Scene.Find("camera3"));
        Assert.Null(Scene.Find("cj_u1"));
        Assert.Null(Scene.Find("camera1"));
        Assert.True(AudioManager.playing.ContainsKey("chuangjue3"));
        Assert.False(AudioManager.playing.ContainsKey("chuangjue1"));
        Assert.True(Play.Until(() => new AnimatorControl(Scene.Find("cj_u3/action_3")).IsPlaying("stand")));
    }

    [Fact]
    public void SetVisibleHidesAndShowsTheModel()
    {
        ModelControl model = ShowFirstModel();
        model.setVisible(false);
        Assert.Null(Scene.Find("model"));
        Assert.Null(Scene.Find("cj_u1"));
        // While hidden no sound key starting with chuangjue may play; once shown again,
        // chuangjuese must play.
        Assert.DoesNotContain(AudioManager.playing.Keys, k => k.StartsWith("chuangjue"));
        model.setVisible(true);
        Assert.NotNull(Scene.Find("cj_u1"));
        Assert.True(AudioManager.playing.ContainsKey("chuangjuese"));
    }

    [Fact]
    public void DraggingTheModelTurnsIt()
    {
        ShowFirstModel();
        Scene.Drag("cj_u1", -3);
        Transform model = Scene.Find("cj_u1").transform;
        // Reset brings it back to 180, so a drag of -3 is expected to add 15 degrees.
        Assert.Equal(195, model.localEulerAngles.y);
        model.GetComponent<ModelRotation>().reset();
        Assert.Equal(180, model.localEulerAngles.y);
    }
}
