/*
 * Marks its own object for destruction 15 seconds later, repeated every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyAfterTimeElapsed : MonoBehaviour
{
    void Start()
    {
        print("Stgart asdasdsa");
    }

    void Update()
    {
        Destroy(gameObject, 15);
    }
}
