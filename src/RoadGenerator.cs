/*
 * Spawns random road pieces one after another toward negative z as the car nears the next spawn
 * point, pacing them with a countdown that restarts after each spawn.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RoadGenerator : MonoBehaviour
{
    public GameObject[] PrefabToInstatiate;

    public float timeToInstantiate;

    private float timeout;

    public float zToInstantiate;

    private int previousIndexGenerated;

    public float delayForDestroy = 6f;

    private int numberOfItemsGenerated;

    public virtual void Start()
    {
        // The first piece goes 27 units below this z, and each spawn lowers the spawn point by
        // another 27.
        zToInstantiate = this.transform.position.z;
        timeout = timeToInstantiate;
    }

    public virtual void Update()
    {
        if (timeToInstantiate > 0f)
        {
            timeToInstantiate -= Time.deltaTime;
        }
        else
        {
            // A piece spawns only while the car's z is within 100 of zToInstantiate on either
            // side. Example: with 500 and the car at 450, a piece is placed at 473.
            if (!(CarMain.defaultSelectedCar.transform.position.z <= zToInstantiate - 100f))
            {
                if (!(CarMain.defaultSelectedCar.transform.position.z - zToInstantiate >= 100))
                {
                    int indexToGenerate = UnityEngine.Random.RandomRange(0, PrefabToInstatiate.Length);
                    zToInstantiate -= 27f;
                    UnityEngine.Object.Instantiate(this.PrefabToInstatiate[indexToGenerate], new Vector3(this.transform.position.x, this.transform.position.y, zToInstantiate), this.transform.rotation);
                    timeToInstantiate = timeout;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
