// Stand-in of the vehicle-physics package's CarControl (the package can't be had here): no wheels
// and no collisions. Each fixed step the motor input changes the car's speed along its forward
// axis, and while it moves the steer input turns it about y.
using UnityEngine;

public class CarControl : MonoBehaviour
{
    public float steerInput;

    public float motorInput;

    public float brakeInput;

    public float handbrakeInput;

    public int gearInput;

    public bool readUserInput;

    /// <summary>Metres per second gained each second at full motor input.</summary>
    public float acceleration = 5;

    /// <summary>Degrees turned each second at full steer input.</summary>
    public float turnSpeed = 45;

    private void FixedUpdate()
    {
        Rigidbody body = gameObject.rigidbody;
        float speed = Vector3.Dot(body.velocity, transform.rotation * Vector3.forward) + motorInput * acceleration * Time.deltaTime;
        if (speed != 0)
        {
            transform.Rotate(Vector3.up * (steerInput * turnSpeed * Time.deltaTime), Space.Self);
        }
        body.velocity = transform.rotation * Vector3.forward * speed;
    }
}
