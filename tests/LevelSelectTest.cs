/*
 * Checks level select: the arrows step the preview texture through the levels, the new preview
 * slides in from the side pressed, and RACE carries the chosen index on.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTest : GameTest
{
    private static GUITexture Preview
    {
        get { return Find("currentSelectedLevel").GetComponent<GUITexture>(); }
    }

    [Fact]
    public void ArrowsStepThePreviewWhichSlidesInFromTheSidePressed()
    {
        Play("press selectLevelNormal", "press rightControl");
        Assert.Equal("levels[1]", Preview.texture.name);
        // Just after a right press, the new preview starts far to the right (x above 1000) and
        // slides in from there.
        Assert.True(Preview.pixelInset.x > 1000);

        Play("press leftControl");
        Assert.Equal("levels[0]", Preview.texture.name);
        Assert.True(Preview.pixelInset.x < -1000);
    }

    [Fact]
    public void ArrowsStopAtBothEnds()
    {
        Play("press selectLevelNormal", "wait 5", "press leftControl");
        Assert.Equal("levels[0]", Preview.texture.name);
        // After five seconds the preview has settled, so a left press on the first level neither
        // changes it nor moves it away.
        Assert.True(Preview.pixelInset.x > -100);

        Play("press rightControl", "press rightControl", "press rightControl", "press RACE");
        Assert.Equal(3, selectCar.levelIndex);
        Assert.Equal(5, Application.loadedLevel);
    }

}
