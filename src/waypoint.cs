/*
 * Moves this object through the waypoints array in order at moveSpeed units per second. It turns
 * the object gradually so its forward axis points away from the current target. Once it is within
 * minDistance of the last waypoint, it sets finished and adds one to the static
 * numberOfCarsFinished, only once per instance.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class waypoint : MonoBehaviour
{
    public UnityEngine.Transform[] waypoints;
    private UnityEngine.Transform currentWaypoint;
    private int currentIndex;
    private bool isArrived;
    public float moveSpeed = 10.0f;
    public float minDistance = 2.0f;
    [NonSerialized]
    public static int numberOfCarsFinished;
    private Vector3 direction;
    private Vector3 moveVector;
    private bool isUpdated;
    public bool finished;
    public virtual void Start()
    {
        currentWaypoint = waypoints[0];
        currentIndex = 0;
    }
    public virtual void Update()
    {
        // Reaching a waypoint advances the index. Past the last one, the last waypoint stays the
        // target, so this branch repeats each frame and only isUpdated keeps the count from rising
        // again.
        if (Vector3.Distance(currentWaypoint.transform.position,transform.position) < minDistance)
        {
            currentIndex++;
            if (currentIndex > waypoints.Length-1)
            {
                Debug.Log(("stop"));
                finished = true;
                if (!isUpdated)
                {
                    numberOfCarsFinished++;
                    isUpdated = true;
                }
            }
            else
            {
                currentWaypoint = waypoints[currentIndex];
                direction = currentWaypoint.transform.position - transform.position;
                moveVector = direction.normalized * moveSpeed * Time.deltaTime;
                transform.position = transform.position + moveVector;
                transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(-direction),4 * Time.deltaTime);
            }
        }
        else
            StartCoroutine("MoveTowardWaypoint");
        System.GC.Collect();
    }
    public virtual IEnumerator MoveTowardWaypoint()
    {
        if (!finished)
        {
            direction = currentWaypoint.transform.position - transform.position;
            moveVector = direction.normalized * moveSpeed * Time.deltaTime;
            transform.position = transform.position + moveVector;
            transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(-direction),4 * Time.deltaTime);
        }
        yield return new WaitForSeconds(1f);
    }
    public virtual void Main()
    {
    }
}
