/*
 * After the object hits something whose name lacks "AI", counts down Update frames, then sets
 * CarControlRemote.isGameLost and nearly stops time.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckCollision : MonoBehaviour
{
    public int timeToWaitUntilFailMenu = 300;
    private bool isGameOver;
    void Start()
    {
    }


    void Update()
    {
        if (isGameOver)
        {
            // This counts frames, not seconds: 300 is about 5 s at 60 fps, and the counter is
            // never reset.
            timeToWaitUntilFailMenu--;
            if (timeToWaitUntilFailMenu < 0)
            {
                CarControlRemote.isGameLost = true;
                print("Colide");
                Time.timeScale = 0.0001f;
                isGameOver = false;
            }
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (!collision.transform.name.Contains("AI"))
        {
            isGameOver = true;
            print(collision.transform.name);
        }
    }
}
