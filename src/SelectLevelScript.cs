/*
 * Runs a level picker in which one GUITexture shows the chosen level's picture and arrow
 * GUITextures page through the levels array. After each page the picture slides in from the side
 * it was paged toward. Start hides the per-level textures, saves the first level's texture and
 * sizes the arrows. Update handles arrow clicks and moves the picture. OnGUI draws RACE and BACK
 * buttons that write static indices and load scene 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SelectLevelScript : MonoBehaviour
{
    public GUITexture[] levels;

    public GUITexture currentSelectedLevel;

    public int fontSize;

    private int w = Screen.width / 2;

    private int h = Screen.height / 2;

    private Vector3 positionToInstantiate;

    public GUITexture leftControl;

    public GUITexture rightControl;

    /// <summary>
    /// Index into levels; the arrow checks keep it between 0 and levels.Length - 1.
    /// </summary>
    private int currentLevelIndex;

    private Quaternion rotation;

    private String nameOfObject = string.Empty;

    private bool isToggeled;

    [NonSerialized]
    public static int levelIndex;

    public Texture2D backupFirstLevel;

    /// <summary>
    /// minimum is the picture's current inset x, which is eased toward maximum every frame.
    /// </summary>
    public float minimum;

    public int maximum;

    private int timer;

    [NonSerialized]
    public static int counterOfLevelsAchivemend;

    public virtual void Start()
    {
        // The static counter is reset each time this picker starts.
        counterOfLevelsAchivemend = 0;
        for (int i = 0; i < levels.Length; i++)
        {
            // Each level texture is anchored at the origin, given a full-screen inset and then
            // deactivated, so only currentSelectedLevel is shown.
            Vector3 guiPos = levels[i].guiTexture.transform.position;
            guiPos.x = 0;
            levels[i].guiTexture.transform.position = guiPos;
            Vector3 guiPosY = levels[i].guiTexture.transform.position;
            guiPosY.y = 0;
            levels[i].guiTexture.transform.position = guiPosY;
            Rect pixWidth = levels[i].guiTexture.pixelInset;
            pixWidth.width = Screen.width;
            levels[i].guiTexture.pixelInset = pixWidth;
            Rect pixWidthHeight = levels[i].guiTexture.pixelInset;
            pixWidthHeight.height = Screen.height;
            levels[i].guiTexture.pixelInset = pixWidthHeight;
            levels[i].active = false;
        }
        // Index 0 later shows this saved texture instead of reading levels[0] again.
        this.backupFirstLevel = (Texture2D)(levels[0].texture);
        currentSelectedLevel.active = true;
        // The arrow insets take the texture sizes left after the Bilinear calls, and the font size
        // is a third of the right arrow's height. Example: an inset 108 pixels high gives size 36.
        TextureScale.Bilinear((Texture2D)(leftControl.texture), Screen.width / 12, Screen.height / 10);
        TextureScale.Bilinear((Texture2D)(rightControl.texture), Screen.width / 12, Screen.height / 10);
        Rect pixWithLeft = leftControl.pixelInset;
        pixWithLeft.width = leftControl.texture.width;
        leftControl.pixelInset = pixWithLeft;
        Rect pixWithHeightLeft = leftControl.pixelInset;
        pixWithHeightLeft.height = leftControl.texture.height;
        leftControl.pixelInset = pixWithHeightLeft;
        Rect pixWidthRight = rightControl.pixelInset;
        pixWidthRight.width = rightControl.texture.width;
        rightControl.pixelInset = pixWidthRight;
        Rect pixHeightRight = rightControl.pixelInset;
        pixHeightRight.height = rightControl.texture.height;
        rightControl.pixelInset = pixHeightRight;
        fontSize = (int)(rightControl.pixelInset.height / 3);
        // The picture starts one screen width to the right and slides in.
        minimum = Screen.width;
    }

    public virtual void Update()
    {
        // A left page needs the mouse released over the left arrow while the index is above 0.
        if ((Input.GetMouseButtonUp(0)) && (leftControl.HitTest(Input.mousePosition)) && (currentLevelIndex > 0))
        {
            if (currentLevelIndex > 0)
            {
                currentLevelIndex--;
                Debug.Log(RuntimeServices.op_Addition(String.Empty + "index changed", currentLevelIndex));
            }
            Debug.Log(RuntimeServices.op_Addition(String.Empty + "changed", currentLevelIndex));
            if (currentLevelIndex == 0)
            {
                currentSelectedLevel.texture = backupFirstLevel;
            }
            else
            {
                currentSelectedLevel.texture = levels[currentLevelIndex].texture;
            }
            // Paging left puts the picture one screen width to the left, so it slides in from that
            // side; paging right starts it from the right.
            minimum = -Screen.width;
        }
        else
        {
            // Right arrow stops at the last level, keeping levels[currentLevelIndex] in range.
            if ((Input.GetMouseButtonUp(0)) && (rightControl.HitTest(Input.mousePosition)) && currentLevelIndex < levels.Length - 1)
            {
                if (currentLevelIndex < levels.Length - 1)
                {
                    currentLevelIndex++;
                    Debug.Log(RuntimeServices.op_Addition(String.Empty + "index changed", currentLevelIndex));
                }
                Debug.Log(RuntimeServices.op_Addition(String.Empty + "changed", currentLevelIndex));
                currentSelectedLevel.texture = levels[currentLevelIndex].texture;
                minimum = Screen.width;
            }
        }
        // Each frame covers the fixedDeltaTime fraction of the remaining gap, so the motion eases
        // out. Example: 1920 toward 0 at 0.02 gives 1881.6, then about 1844.
        minimum = Mathf.Lerp(minimum, maximum, Time.fixedDeltaTime);
        Rect pixW = currentSelectedLevel.pixelInset;
        pixW.x = minimum;
        currentSelectedLevel.pixelInset = pixW;
    }

    public virtual void OnGUI()
    {
        GUI.skin.button.fontSize = fontSize;
        GUI.Label(new Rect(Screen.width / 2 - 130, 20, Screen.width, 400), nameOfObject);
        // RACE and BACK sit three arrow heights above the bottom edge, each one arrow high and a
        // fourteenth of the screen wide.
        if (GUI.Button(new Rect(Screen.width - 140, Screen.height - leftControl.texture.height * 3, Screen.width / 14, leftControl.texture.height), "RACE"))
        {
            Debug.Log(RuntimeServices.op_Addition("go to level", currentLevelIndex));
            // The car selection receives a 1-based level number, so index 0 becomes 1.
            selectCar.levelIndex = currentLevelIndex + 1;
            LoadLevel.levelIndex = 5;
            Application.LoadLevel(1);
        }
        if (GUI.Button(new Rect(40, Screen.height - leftControl.texture.height * 3, Screen.width / 14, leftControl.texture.height), "BACK"))
        {
            LoadLevel.levelIndex = 0;
            Application.LoadLevel(1);
        }
    }

    public virtual void Main()
    {
    }
}
