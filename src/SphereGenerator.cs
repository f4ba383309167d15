/*
 * While the game is unfinished, spawns a copy of a prefab every delayTime seconds with a random
 * rotation. Each copy is placed at a random point in a box that extends intervalX, intervalY and
 * intervalZ in the positive direction from this transform.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SphereGenerator : MonoBehaviour
{
    public GameObject objectTogenerate;

    public int delayTime;

    private float delayTimePrivate;

    public int intervalX = 30;

    public int intervalY = 30;

    public int intervalZ = 30;

    public int rotationX;

    public int rotationY;

    public int rotationZ;

    public virtual void Start()
    {
        Debug.Log(RuntimeServices.op_Addition("delay time", delayTime));
        // The countdown starts at the full delay, and a delay of 0 spawns on every frame.
        delayTimePrivate = delayTime;
    }

    public virtual void Update()
    {
        if (!(CarControlRemote.isGameFinished))
        {
            // Example: a position of (10, 0, 5) with intervals of 30 gives x in 10 to 40, y in 0
            // to 30 and z in 5 to 35.
            if (delayTimePrivate <= 0)
            {
                // Rotation ranges run from the angles of the current rotation to the given angles.
                UnityEngine.Object.Instantiate(objectTogenerate, new Vector3(UnityEngine.Random.Range(this.transform.position.x, this.transform.position.x + intervalX), UnityEngine.Random.Range(this.transform.position.y, this.transform.position.y + intervalY), UnityEngine.Random.Range(this.transform.position.z, this.transform.position.z + intervalZ)), Quaternion.Euler(UnityEngine.Random.Range(this.transform.rotation.eulerAngles.x, rotationX), UnityEngine.Random.Range(this.transform.rotation.eulerAngles.y, rotationY), UnityEngine.Random.Range(this.transform.rotation.eulerAngles.z, rotationZ)));
                // The countdown restarts after each spawn and resumes on the next frame.
                delayTimePrivate = delayTime;
                Debug.Log("instantiated");
            }
            else
            {
                // Counts down delayTime seconds.
                delayTimePrivate = delayTimePrivate - Time.deltaTime;
            }
        }
    }

    public virtual void Main()
    {
    }
}
