/*
 * Plays quick races and checks the track: milestone, crashes, road laying, spheres, the gun, AI
 * waypoints, timed removals, the barrel's trigger and the street light, finding objects by name in
 * Engine.objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrackTest : GameTest
{
    private const string Car = "SportCar(Clone)";

    [Fact]
    public void TheMilestoneGivesTimeAndMoneyToVehiclesOnly()
    {
        Play("press quickRaceNormal", "trigger Milestone Barrel");
        // A barrel in the milestone trigger leaves the 40 s countdown as it is.
        Assert.Equal(40, CarControlRemote.timerToStop);

        Play("trigger Milestone " + Car);
        Assert.Equal(80, CarControlRemote.timerToStop);
        Assert.True(CarControlRemote.moneyToBuy >= 10000);
        // The car adds 40 s and at least 10000 money, and moves the milestone to 2110.712 - 700 =
        // 1410.712 in z.
        Assert.Equal(2110.712f - 200 - 500, Find("Milestone").transform.position.z, 2);
    }

    [Fact]
    public void ACrashEndsTheRaceButTheRoadDoesNot()
    {
        Play("press quickRaceNormal", "wait 1");
        string road = Engine.objects.Select(gameObject => gameObject.name).First(name => name.StartsWith("Road") && name.EndsWith("(Clone)"));
        // Hitting road is no crash: half a second on there is still no Retry.
        Assert.DoesNotContain("Retry", Play("collide " + Car + " " + road, "wait 0.5"));

        Assert.DoesNotContain("Retry", Play("collide " + Car + " Barrel"));
        // A barrel hit does not end the race at once, but it has within 0.32 s.
        Assert.Contains("Retry", Play("wait 0.32"));
    }

    [Fact]
    public void ContactMarksTheGameLost300FramesLaterButNotWithAiCars()
    {
        Play("press quickRaceNormal", "collide " + Car + " AI1", "wait 6.1");
        Assert.False(CarControlRemote.isGameLost);

        Play("collide " + Car + " Barrel", "wait 5.98");
        Assert.False(CarControlRemote.isGameLost);
        Play("wait 0.04");
        // After touching AI1 the game is still not lost at 6.1 s; after the barrel it turns lost
        // between 5.98 and 6.02 s, 300 frames of 0.02 s.
        Assert.True(CarControlRemote.isGameLost);
    }

    [Fact]
    public void RoadPiecesAreLaid27ApartOnlyWithin100OfTheCar()
    {
        Play("press quickRaceNormal", "wait 3");

        float[] pieces = Engine.objects.Where(gameObject => gameObject.name.StartsWith("Road") && gameObject.name.EndsWith("(Clone)"))
            .Select(gameObject => gameObject.transform.position.z).OrderByDescending(z => z).ToArray();
        float car = CarMain.defaultSelectedCar.transform.position.z;
        Assert.True(pieces.Length >= 4);
        Assert.Equal(2110.712f - 27, pieces[0], 2);
        Assert.All(pieces.Skip(1).Zip(pieces), pair => Assert.Equal(27, pair.Second - pair.First, 2));
        // The newest piece is 27 below the spawn z, each older one 27 lower, and the oldest lies
        // 100 to 127 below the car.
        Assert.InRange(pieces.Last(), car - 127, car - 100);
    }

    [Fact]
    public void SpheresFallInTheirBoxUntilTheGameEnds()
    {
        Play("press quickRaceNormal", "wait 3");
        Vector3 box = Find("SphereGenerator").transform.position;
        GameObject[] spheres = Engine.objects.Where(gameObject => gameObject.name == "Sphere(Clone)").ToArray();
        Assert.Equal(2, spheres.Length);
        Assert.All(spheres, sphere => Assert.InRange(sphere.transform.position.y, box.y, box.y + 30));

        Play("press gamePausedTexture", "wait 3");
        // Pausing ends the game, so three more seconds add no sphere.
        Assert.Equal(2, Count("Sphere(Clone)"));
    }

    [Fact]
    public void TheGunFiresOnlyWhileTheCarIsNear()
    {
        Play("press quickRaceNormal", "wait 2");
        Assert.True(Count("Bullet(Clone)") > 0);
        Assert.Equal(new Vector3(-40, 0, 20), Find("Bullet(Clone)").rigidbody.velocity);

        Play("wait 9");
        int fired = Count("Bullet(Clone)");
        Play("wait 3");
        // An unchanged count from 11 to 14 seconds shows that firing has stopped.
        Assert.Equal(fired, Count("Bullet(Clone)"));
    }

    [Fact]
    public void AiCarsCountOnceAfterTheirLastWaypoint()
    {
        Play("press quickRaceNormal", "wait 4");
        Assert.Equal(2, waypoint.numberOfCarsFinished);
        Assert.InRange(Vector3.Distance(Find("Waypoint3").transform.position, Find("AI1").transform.position), 0, 2);

        Play("wait 2");
        // Both AI cars finish within four seconds, and two more seconds add no count.
        Assert.Equal(2, waypoint.numberOfCarsFinished);
    }

    [Fact]
    public void SpawnedObjectsGoAfter15Seconds()
    {
        Play("press quickRaceNormal", "wait 1.1");
        GameObject first = Find("Sphere(Clone)");

        Play("wait 14.9");
        Assert.True(first);
        Play("wait 0.1");
        // The first sphere, there at 1.1 s, is alive at 16 s and gone at 16.1 s; the held
        // reference tests false once destroyed.
        Assert.False(first);
    }

    [Fact]
    public void TheObstacleGoesAbout5SecondsAfterAVehicleEntersItsTrigger()
    {
        Play("press quickRaceNormal", "trigger Barrel AI1", "wait 6");
        Assert.True(Find("Barrel"));

        Play("trigger Barrel " + Car, "wait 4.9");
        Assert.True(Find("Barrel"));
        Play("wait 0.2");
        // An AI car in the trigger leaves the barrel; the player's car removes it between 4.9 and
        // 5.1 s later.
        Assert.Null(Find("Barrel"));
    }

    [Fact]
    public void TheStreetLightPulsesWhileOn()
    {
        Play("press quickRaceNormal");
        Light flare = Find("StreetLight").GetComponent<Light>();
        float[] ranges = Enumerable.Range(0, 20).Select(i => { Play("wait 0.1"); return flare.range; }).ToArray();
        Assert.All(ranges, range => Assert.InRange(range, 0, 8));
        Assert.Contains(0, ranges);
        Assert.True(ranges.Max() > 7, string.Join(" ", ranges));
        // Sampled every 0.1 s over two seconds, the range stays in 0..8, hits 0 and tops 7, while
        // intensity holds at 8.
        Assert.Equal(8, flare.intensity);

        Lights.isOn = false;
        Play("wait 0.1");
        Assert.Equal(0, flare.range);
        Assert.Equal(0, flare.intensity);
    }
}
