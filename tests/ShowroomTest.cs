/*
 * Checks the car showroom reached through level select: the spinning car, its name, the money
 * saved in money.txt, wrapping arrows, and buying or racing cars according to levels.txt and the
 * money.
 */
using UnityEngine;
using Xunit;

public class ShowroomTest : GameTest
{
    /// <summary>
    /// Reaches the showroom by way of level select and RACE, then plays the commands and returns
    /// the screen after the last one.
    /// </summary>
    private string Showroom(params string[] commands)
    {
        Play("press selectLevelNormal", "press RACE");
        return Play(commands);
    }

    [Fact]
    public void TheCarSpinsWithItsNameAndTheSavedMoneyIsShown()
    {
        Save("money.txt", "50000", "40000");

        string screen = Showroom("wait 1");

        Assert.Contains(" SportCar\n", screen);
        // The two saved lines are added together: 50000 and 40000 show as $90000.
        Assert.Contains(" $90000 \n", screen);
        Assert.True(selectCar.currentObject.transform.rotation.eulerAngles.y > 15);
        Assert.Contains(" RACE\n", screen);
    }

    [Fact]
    public void ArrowsWrapAtBothEnds()
    {
        Assert.Contains(" ModelS\n", Showroom("press leftControl"));
        Assert.Contains(" SportCar\n", Play("press rightControl"));
        // Left from the first car wraps to ModelS and right wraps back; only one car clone stays
        // in the scene.
        Assert.Single(Engine.objects, gameObject => gameObject.name.EndsWith("(Clone)"));
    }

    [Fact]
    public void BuyWithEnoughMoneyUnlocksTheCarAndKeepsTheBalance()
    {
        Save("money.txt", "50000", "40000");

        string screen = Showroom("press rightControl");
        Assert.Contains("Locked! You need $80 000  to UNLOCK this Car", screen);
        Assert.Contains(" BUY\n", screen);

        // The second car costs 80000: buying with 90000 writes good to levels.txt and leaves one
        // line of 10000.
        Assert.Contains(" RACE\n", Play("press BUY"));
        Assert.Equal("good\n", File("levels.txt"));
        Assert.Equal("10000\n", File("money.txt"));
    }

    [Fact]
    public void BuyWithTooLittleMoneyBuysNothing()
    {
        Save("money.txt", "79999");

        // 79999 is one short, so BUY changes neither file.
        Assert.Contains(" BUY\n", Showroom("press rightControl", "press BUY"));
        Assert.Null(File("levels.txt"));
        Assert.Equal("79999\n", File("money.txt"));
    }

    [Fact]
    public void CarsAboveTheLinesOfLevelsTxtAreLocked()
    {
        Save("levels.txt", "good", "good");

        // With two lines the third car can race and the fourth is locked, so each line unlocks one
        // car past the first.
        Assert.Contains(" RACE\n", Showroom("press rightControl", "press rightControl"));
        Assert.Contains(" BUY\n", Play("press rightControl"));
    }

    [Fact]
    public void RaceStartsTheLevelWithTheChosenCarAtItsSpawnPoint()
    {
        Save("levels.txt", "good");
        Play("press selectLevelNormal", "press rightControl", "press RACE", "press rightControl", "press RACE");

        // Level 1 with car 1 loads scene 7, the truck spawning 10 further in z than the sports car
        // does in MenuTest.
        Assert.Equal(7, Application.loadedLevel);
        Assert.Equal(1, CarMain.selectedCar);
        Assert.Equal("Truck(Clone)", CarMain.defaultSelectedCar.name);
        Assert.Equal(new Vector3(931.2525f, 3.917591f, 2120.712f), CarMain.defaultSelectedCar.transform.position);
        Assert.Same(CarMain.defaultSelectedCar.GetComponent<CarControl>(), Find("CarMain").GetComponent<CarMain>().getSelectedCar());

        Play("wait 1");
        // SpeedMS should match the rigidbody's speed to three decimals.
        Assert.Equal(CarMain.defaultSelectedCar.rigidbody.velocity.magnitude, CarMain.SpeedMS, 3);
        Assert.True(CarMain.SpeedMS > 4);
    }

    [Fact]
    public void BackGoesToTheMenu()
    {
        Showroom("press BACK");

        Assert.Equal(0, Application.loadedLevel);
    }
}
