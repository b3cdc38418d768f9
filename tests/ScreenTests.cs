/*
 * Tests the screen controller's fade and the manager's screen switching: fades run on unscaled
 * time, taps only reach a screen once it is fully shown and the ForbidClick overlay is off, and
 * ChangeTo, OpenScene, CloseScene and CloseAll update the current and last screen.
 */
using UnityEngine;
using Xunit;
using Name = SceneManager.SceneName;

public class ScreenTests : SceneTest
{
    [Fact]
    public void ScreenFadesInOnUnscaledTimeAndStaysOpenWhenReopenedDuringItsClose()
    {
        var health = Canvas("Health").GetComponent<SceneCtrl>();
        // With the time scale at 0 the fade still advances, so it runs on unscaled time.
        Time.timeScale = 0;
        health.OpenScene();
        Engine.Run(11 / 60f);
        Assert.InRange(health.CG.alpha, 0.5f, 0.99f);
        Engine.Run(1 / 60f);
        // Eleven frames leave the screen partly visible; the twelfth, 0.2 s in, makes it fully
        // opaque.
        Assert.Equal(1, health.CG.alpha);
        health.CloseScene();
        Engine.Run(0.1f);
        // Reopening 0.1 s into the close cancels it, so the screen stays active and opaque.
        health.OpenScene();
        Engine.Run(0.3f);
        Assert.True(health.gameObject.activeSelf);
        Assert.Equal(1, health.CG.alpha);
        health.CloseScene();
        Engine.Run(0.2f);
        Assert.False(health.gameObject.activeSelf);
    }

    [Fact]
    public void TapCountsOnlyOnAFullyShownScreen()
    {
        var start = Canvas("StartGame").GetComponent<SceneCtrl>();
        start.CloseScene();
        Engine.Run(0.3f);
        start.OpenScene();
        Engine.Run(0.1f);
        // At 0.1 s into the reopen the fade is unfinished and the tap is refused; by 0.2 s it is
        // accepted.
        Assert.False(Tap("StartGame/Rate"));
        Engine.Run(0.1f);
        Assert.True(Tap("StartGame/Rate"));
    }

    [Fact]
    public void ChangeToSwapsScreensUnderTheOverlayAndReleasesTapsAfterItsFade()
    {
        Assert.Equal(Name.StartGame, SceneManager.CurrentScene);
        bool ran = false;
        Manager.ChangeTo(Name.SkinShop, () => ran = true);
        Engine.Run(0.5f);
        Assert.Equal(Name.SkinShop, SceneManager.CurrentScene);
        Assert.Equal(Name.StartGame, SceneManager.LastChangeScene);
        Assert.True(ran);
        Engine.Run(0.5f);
        // At 1.0 s the change still blocks taps; by 1.2 s the old screen is hidden and taps pass.
        Assert.False(Tap("SkinShop/closeBtn"));
        Engine.Run(0.2f);
        Assert.False(Canvas("StartGame").gameObject.activeSelf);
        Assert.True(Tap("SkinShop/closeBtn"));
    }

    [Fact]
    public void OpenSceneStacksJustUnderTheOverlayAndCloseSceneSkipsAScreenNotOpen()
    {
        Manager.OpenScene(Name.Health);
        var health = Canvas("Health");
        Assert.Equal(-2, health.position.z);
        // The opened screen sits at z -2 as the second-to-last child, leaving the last slot above
        // it.
        Assert.Same(health, Manager.MainCanvas.GetChild(Manager.MainCanvas.childCount - 2));
        Assert.Equal(Name.Health, SceneManager.CurrentScene);
        Assert.Equal(Name.StartGame, SceneManager.LastScene);
        Assert.True(Canvas("ForbidClick").gameObject.activeSelf);
        Engine.Run(0.25f);
        Assert.False(Canvas("ForbidClick").gameObject.activeSelf);
        Manager.CloseScene(Name.Gift);
        Engine.Run(0.25f);
        // Closing Gift, which is not open, leaves its alpha at 1.
        Assert.Equal(1, Canvas("Gift").GetComponent<SceneCtrl>().CG.alpha);
        Manager.CloseAll();
        Engine.Run(0.25f);
        Assert.Equal(Name.none, SceneManager.CurrentScene);
        Assert.False(health.gameObject.activeSelf);
    }
}
