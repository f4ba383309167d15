/*
 * Shows a settings panel with three quality presets, an accelerometer toggle and an exit button.
 * The toggle's value is stored as a marker file in the persistent data folder. Start sets the
 * toggle from whether the file exists, and each OnGUI call creates or deletes the file to match
 * the toggle.
 */
using System;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SettingsGameScript : MonoBehaviour
{
    public float volumeValue;

    /// <summary>
    /// Half the screen size, captured at construction and used as the layout unit. Example: width
    /// 1920 gives w 960, so the box starts at x 480 and the Controls column at 912.
    /// </summary>
    private int w = Screen.width / 2;

    private int h = Screen.height / 2;

    public GUISkin guiStyle;

    public String fileName = "PLMSettings.txt";

    public GUITexture backgroundPicture;

    private bool notOnScreenControls;

    private float fontSize;

    public virtual void Start()
    {
        if (File.Exists(RuntimeServices.op_Addition(Application.persistentDataPath, "/useAccelerometer.txt")))
        {
            notOnScreenControls = true;
        }
        // This is integer division stored as a float. Example: height 1080 gives 108, so buttons
        // and labels use size 43 and the toggle 60.
        fontSize = Screen.height / 10;
        Rect pixA = backgroundPicture.pixelInset;
        pixA.x = -(Screen.width / 2);
        backgroundPicture.pixelInset = pixA;
        Rect pixB = backgroundPicture.pixelInset;
        pixB.y = -(Screen.height / 2);
        backgroundPicture.pixelInset = pixB;
        Rect pixC = backgroundPicture.pixelInset;
        pixC.width = Screen.width;
        backgroundPicture.pixelInset = pixC;
        Rect pixD = backgroundPicture.pixelInset;
        pixD.height = Screen.height;
        backgroundPicture.pixelInset = pixD;
    }

    public virtual void OnGUI()
    {
        GUI.skin.button.fontSize = (int)(fontSize / 2.5f);
        GUI.skin.label.fontSize = (int)(fontSize / 2.5f);
        GUI.skin.box.fontSize = (int)fontSize;
        GUI.skin.toggle.fontSize = (int)(fontSize / 1.8f);
        GUI.Box(new Rect(w - w / 2, h * 0.3f, w, h * 1.3f), "Settings");
        GUI.Label(new Rect(w - w / 2, h * 0.55f, fontSize * 10, fontSize * 2), "Graphics detail");
        GUI.Label(new Rect(w - w / 2 * 0.1f, h * 0.55f, 250, fontSize * 2), "Controls");
        if (GUI.Button(new Rect(w - w / 2, h * 0.7f, fontSize * 2, fontSize), "Fastest"))
        {
            QualitySettings.SetQualityLevel(0);
        }
        if (GUI.Button(new Rect(w - w / 2, h, fontSize * 2, fontSize), "Good"))
        {
            QualitySettings.SetQualityLevel(3);
        }
        if (GUI.Button(new Rect(w - w / 2, h * 1.3f, fontSize * 2, fontSize), "Fantastic"))
        {
            QualitySettings.SetQualityLevel(5);
        }
        notOnScreenControls = GUI.Toggle(new Rect(w - w / 2 * 0.1f, h * 0.7f, fontSize * 10, fontSize * 2), notOnScreenControls, "Use accelerometer?");
        if (GUI.Button(new Rect(w - w / 2 * 0.1f, h * 1.3f, fontSize * 3, fontSize), "Exit"))
        {
            LoadLevel.levelIndex = 0;
            Application.LoadLevel(1);
        }
        // This runs on every GUI event, so the file follows the toggle without a separate save
        // step; the existence checks stop repeated calls from recreating or re-deleting it.
        if (notOnScreenControls)
        {
            if (!File.Exists(RuntimeServices.op_Addition(Application.persistentDataPath, "/useAccelerometer.txt")))
            {
                // Dispose closes the handle that File.Create returns, leaving an empty file.
                File.Create(RuntimeServices.op_Addition(Application.persistentDataPath, "/useAccelerometer.txt")).Dispose();
                Debug.Log("created file");
            }
        }
        else
        {
            if (File.Exists(RuntimeServices.op_Addition(Application.persistentDataPath, "/useAccelerometer.txt")))
            {
                File.Delete(RuntimeServices.op_Addition(Application.persistentDataPath, "/useAccelerometer.txt"));
                Debug.Log("destroyed file");
            }
        }
    }

    public virtual void Main()
    {
    }
}
