using System;
using UnityEngine;

/// <summary>
/// Race scenes 6, 7 and 8: puts the car chosen in the showroom at the level's spawn point, as the
/// car the other scripts follow, and keeps its speed.
/// </summary>
[Serializable]
public class CarMain : MonoBehaviour
{
    /// <summary>
    /// Car prefabs, in the showroom's order.
    /// </summary>
    public GameObject[] cars;
    [NonSerialized]
    public static int selectedCar;
    [NonSerialized]
    public static Vector3 positionOfCar;
    [NonSerialized]
    public static GameObject defaultSelectedCar;
    /// <summary>
    /// The car's speed in metres per second.
    /// </summary>
    [NonSerialized]
    public static float SpeedMS;

    void Awake()
    {
        defaultSelectedCar = (GameObject)Instantiate(cars[selectedCar], positionOfCar, cars[selectedCar].transform.rotation);
    }

    void Update()
    {
        SpeedMS = defaultSelectedCar.rigidbody.velocity.magnitude;
    }

    public CarControl getSelectedCar()
    {
        return defaultSelectedCar.GetComponent<CarControl>();
    }
}
