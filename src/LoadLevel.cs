using System;
using UnityEngine;

/// <summary>
/// Loader, scene 1: every screen sets levelIndex before loading this scene, which then loads the
/// scene that levelIndex names.
/// </summary>
[Serializable]
public class LoadLevel : MonoBehaviour
{
    [NonSerialized]
    public static int levelIndex;

    void Start()
    {
        Application.LoadLevel(levelIndex);
    }
}
