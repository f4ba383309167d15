/*
 * Checks the settings screen: quality presets, the Exit button, and the accelerometer toggle,
 * whose file decides whether a race steers by tilt.
 */
using UnityEngine;
using Xunit;

public class SettingsTest : GameTest
{
    private const string Toggle = "press Use accelerometer?";

    [Fact]
    public void PresetsSetTheQualityLevelAndExitGoesToTheMenu()
    {
        Play("press settingsNormal", "press Good");
        // Good, Fantastic and Fastest are expected to give levels 3, 5 and 0.
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Play("press Fantastic");
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Play("press Fastest");
        Assert.Equal(0, QualitySettings.GetQualityLevel());

        Play("press Exit");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TheToggleCreatesAndDeletesTheAccelerometerFile()
    {
        Play("press settingsNormal", Toggle);
        // The toggle writes an empty file, and pressing it again deletes it.
        Assert.Equal("", File("useAccelerometer.txt"));

        Play(Toggle);
        Assert.Null(File("useAccelerometer.txt"));
    }

    [Fact]
    public void WithTheFileTheRaceSteersByTiltAndHidesLeftAndRight()
    {
        string screen = Play("press settingsNormal", Toggle, "press Exit", "press quickRaceNormal");
        Assert.DoesNotContain("leftGuiTexture", screen);
        Assert.DoesNotContain("rightGuiTexture", screen);
        // With tilt steering only the back control is expected, at (24, 40, 182, 144).
        Assert.Contains("GUITexture backGuiTexture (24, 40, 182, 144)", screen);

        Play("tilt 1", "wait 1");
        // A tilt of 1 held for a second swings the heading past 200 degrees.
        Assert.True(CarMain.defaultSelectedCar.transform.rotation.eulerAngles.y > 200);
    }
}
