/*
 * Drives the main menu: its buttons slide in from the left and open quick race, level select,
 * settings, credits and exit, and a wide screen gets larger button images.
 */
using UnityEngine;
using Xunit;

public class MenuTest : GameTest
{
    [Fact]
    public void QuickRaceGoesThroughTheLoaderToLevelOneAtItsSpawnPoint()
    {
        Play("press quickRaceNormal");

        Assert.Equal(6, Application.loadedLevel);
        // Quick race is expected to load scene 6, the loader, with level 1 chosen.
        Assert.Equal(6, LoadLevel.levelIndex);
        Assert.Equal(1, selectCar.levelIndex);
        Assert.Equal(new Vector3(931.2525f, 3.917591f, 2110.712f), CarMain.defaultSelectedCar.transform.position);
    }

    [Fact]
    public void ButtonsSlideInFromTheLeftAndOpenTheirScreens()
    {
        Assert.Contains("Button (0, 311, 360, 48) quickRaceNormal", Play());
        // The button starts at x 0 and has reached x 420 three seconds later.
        Assert.Contains("Button (420, 311, 360, 48) quickRaceNormal", Play("wait 3"));

        Play("press selectLevelNormal");
        Assert.Equal(2, Application.loadedLevel);
        Play("press BACK", "press settingsNormal");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void ARaceLeftAsItsCrashEndsItStartsAfreshFromTheMenu()
    {
        // Escape comes 0.3 s after the barrel crash, about when TrackTest sees a crash end a race;
        // BACK then returns to scene 0.
        Play("press quickRaceNormal", "collide SportCar(Clone) Barrel", "wait 0.3", "key escape", "press BACK");
        Assert.Equal(0, Application.loadedLevel);

        // The new race shows the same money after one second as a first race does in RaceTest, so
        // nothing of the left race carries over.
        Assert.Contains("Label (0, 120, 1000, 300) $ 01\n", Play("press quickRaceNormal", "wait 1"));
    }

    [Fact]
    public void CreditsShowAndHideAgain()
    {
        const string credits = "Uses Edy's Vehicle Physics by Sam Carter";

        Assert.Contains(credits, Play("press creditsNormal"));
        // Pressing the credits text itself hides the credits again.
        Assert.DoesNotContain(credits, Play("press " + credits));
        Assert.Contains("creditsNormal", Play());
    }

    [Fact]
    public void ExitQuits()
    {
        Play("press exitNormal");

        Assert.True(Engine.quit);
    }

    [Fact]
    public void WideScreenResizesTheButtonImages()
    {
        // At 1920x1080 the button is expected at 920 by 135 and y 375, against 360 by 48 and y 311
        // on the default screen.
        Assert.Contains("Button (0, 375, 920, 135) quickRaceNormal", Start("--screen", "1920x1080"));
    }
}
