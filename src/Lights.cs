/*
 * Pulses the flare light's range with a sine wave while the static isOn is true, and turns the
 * light off otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Lights : MonoBehaviour
{
    [NonSerialized]
    public static bool isOn = true;
    public Light flare;
    public float rotSpeed;
    public float rotOffset;
    public float maxIntensity;
    void Update()
    {
        if (isOn == true)
        {
            // rotOffset is in degrees and shifts the phase; the clamp below turns the negative
            // half of each cycle into range 0, while intensity stays at 8.
            float intensity = Mathf.Sin(Time.time * rotSpeed + rotOffset * Mathf.Deg2Rad) * maxIntensity;
            flare.range = Mathf.Clamp(intensity, 0.0f, maxIntensity);
            flare.intensity = 8;
        }
        else
        {
            flare.range = 0;
            flare.intensity = 0;
        }
    }
}
