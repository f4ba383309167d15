/*
 * Fires projectiles at a fixed velocity while the car is within range. A seconds-based timer sets
 * how often the distance to the car is checked, and the result, canShoot, holds until the next
 * check. While it holds, a frame countdown from shootTrigger spaces the shots.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SphereGunGenerator : MonoBehaviour
{
    public GameObject projectile;

    public float initForce;

    public float timer;

    private float currentTimer;

    private GameObject current;

    private float distance;

    private bool canShoot;

    private int canShootTimer = 30;

    public float angleToShootX = -40;

    public float angleToShootY;

    public int shootTrigger = 30;

    public int distanceToLook = 50;

    public virtual void Start()
    {
        // No range check happens until the first timer period runs out, and a timer of 0 or less
        // checks on every frame.
        currentTimer = timer;
        Debug.Log(RuntimeServices.op_Addition("current time ", currentTimer));
    }

    public virtual void Update()
    {
        if (!(CarControlRemote.isGameFinished))
        {
            if (!(currentTimer <= 0))
            {
                currentTimer -= Time.deltaTime;
            }
            if (!(currentTimer > 0))
            {
                distance = Vector3.Distance(this.transform.position, CarMain.defaultSelectedCar.transform.position);
                if (!(distance > distanceToLook))
                {
                    canShoot = true;
                }
                else
                {
                    canShoot = false;
                }
                // Example: timer 2 re-checks range every 2 seconds, so a car that leaves range can
                // still draw shots for up to 2 seconds.
                currentTimer = timer;
            }
            if (canShoot)
            {
                if (canShootTimer <= 0)
                {
                    current = (GameObject)(UnityEngine.Object.Instantiate(projectile, this.transform.position, this.transform.rotation));
                    // Rigidbody velocity is in world axes, so the shot direction does not turn
                    // with this transform.
                    current.rigidbody.velocity = new Vector3(angleToShootX, angleToShootY, initForce);
                    canShootTimer = shootTrigger;
                }
                else
                {
                    // Int truncation takes one off each frame while deltaTime is under 1, so the
                    // countdown runs in frames; at 0 it fires and restarts at shootTrigger.
                    canShootTimer = (int)(canShootTimer - Time.deltaTime);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
