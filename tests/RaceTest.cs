/*
 * Plays a quick race through host commands and checks driving, the HUD and the ways a race ends:
 * countdown, turning round, pause and escape. Each save adds one line to money.txt.
 */
using UnityEngine;
using Xunit;

public class RaceTest : GameTest
{
    private static CarControl Car
    {
        get { return CarMain.defaultSelectedCar.GetComponent<CarControl>(); }
    }

    private static float Heading
    {
        get { return CarMain.defaultSelectedCar.transform.rotation.eulerAngles.y; }
    }

    [Fact]
    public void TouchesDriveTheCarAndTheHudShowsCountdownAndMoney()
    {
        string screen = Play("press quickRaceNormal", "wait 1");
        // One second in, the countdown shows 39 of its 40 seconds and the car drives forward by
        // itself.
        Assert.Contains("Label (540, 60, 400, 100) 39\n", screen);
        Assert.Contains("Label (0, 120, 1000, 300) $ 01\n", screen);
        Assert.Equal(1, Car.motorInput);

        Play("wait 3");
        Assert.Equal(0, Car.motorInput);
        // By four seconds the car has stopped accelerating and holds 12.5 m/s.
        Assert.Equal(12.5f, CarMain.SpeedMS, 1);

        Play("touch accelerateGuiTexture leftGuiTexture 1");
        // A second of accelerate and left raises money above 52 and swings the heading below 150
        // degrees.
        Assert.True(CarControlRemote.moneyToBuy > 2 + 50);
        Assert.True(Heading < 150);
        Assert.Equal(-1, Car.steerInput);
    }

    [Fact]
    public void BackGivesReverseOnlyAboveTwelveAndAHalfMetresASecond()
    {
        Play("press quickRaceNormal", "touch backGuiTexture 0.1");
        Assert.Equal(1, Car.motorInput);

        // Back gives forward drive at the start, and reverse only once the car has the 12.5 m/s
        // reached after four seconds.
        Play("wait 4", "touch backGuiTexture 0.1");
        Assert.Equal(-1, Car.motorInput);
    }

    [Fact]
    public void TheRaceEndsWhenTheCountdownRunsOutAndRetrySavesAndRestarts()
    {
        Assert.DoesNotContain("Retry", Play("press quickRaceNormal", "wait 39.9"));
        Assert.Contains("Retry", Play("wait 0.1"));
        // A finished race is expected to be near frozen, at time scale 0.001, and silent.
        Assert.Equal(0.001f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);

        Play("press Retry");
        Assert.Single(Lines("money.txt"));
        Assert.Equal(6, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.False(CarControlRemote.isGameFinished);
    }

    [Fact]
    public void TheRaceEndsWhenTheCarTurnsRoundWithOver100MoneyAndMainMenuSavesAndGoesToLevelSelect()
    {
        Assert.DoesNotContain("Retry", Play("press quickRaceNormal", "touch rightGuiTexture 2"));
        // Two seconds of right steering turn the heading past 260 without ending the race; two
        // more seconds of accelerating end it.
        Assert.True(Heading > 260);
        Assert.Contains("Retry", Play("touch accelerateGuiTexture 2"));

        Play("press Main Menu");
        Assert.NotNull(File("money.txt"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void PauseSavesOnceAndEndsTheRaceAndASecondTapResumesIt()
    {
        // Pausing at one second ends the race and saves one line; a second tap resumes, and a
        // third tap then Retry saves a second line.
        Assert.Contains("Retry", Play("press quickRaceNormal", "wait 1", "press gamePausedTexture"));
        Assert.Single(Lines("money.txt"));

        Play("press gamePausedTexture");
        Assert.Equal(1, Time.timeScale);
        Assert.False(CarControlRemote.isGameFinished);

        Play("press gamePausedTexture", "press Retry");
        Assert.Equal(2, Lines("money.txt").Length);
    }

    [Fact]
    public void EscapeLeavesTheRaceForLevelSelect()
    {
        Play("press quickRaceNormal", "key escape");

        Assert.Equal(2, Application.loadedLevel);
    }
}
