/*
 * After a collision with anything not named Road, Crash or Game, waits 0.3 s of scaled time, then
 * marks the level and the game finished.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckCollisionPlayer : MonoBehaviour
{
    private bool isTriggered;
    private float timeToStopGame = 0.3f;
    void OnCollisionEnter(Collision col)
    {
        if (!col.transform.name.Contains("Road") && !col.transform.name.Contains("Crash") && !col.transform.name.Contains("Game"))
        {
            isTriggered = true;
        }
    }

    void LateUpdate()
    {
        if (isTriggered)
        {
            // The timer is not reset, so a later collision ends the run on the next LateUpdate.
            timeToStopGame -= Time.deltaTime;
            if (timeToStopGame <= 0)
            {
                isTriggered = false;
                CarControlRemote.isLevelFinished = true;
                CarControlRemote.isGameFinished = true;
            }
        }
    }
}
