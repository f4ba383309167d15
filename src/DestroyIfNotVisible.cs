/*
 * Once a Truck, Car or Buggy enters its trigger, removes its own object after timerToAutoDestroy
 * seconds plus a two-second delay.
 */
using System;
using UnityEngine;
[Serializable]
public class DestroyIfNotVisible : MonoBehaviour
{
    public float timerToAutoDestroy = 3;
    private bool isTriggered;

    void FixedUpdate()
    {
        if (isTriggered)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed time step.
            timerToAutoDestroy -= Time.deltaTime;
            if (timerToAutoDestroy < 0)
            {
                Destroy(gameObject, 2);
            }
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.name.Contains("Truck") || col.transform.name.Contains("Car") || col.transform.name.Contains("Buggy"))
        {
            isTriggered = true;
        }
        print(col.transform.name);
    }
}
