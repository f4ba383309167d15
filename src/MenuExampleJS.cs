/*
 * Draws a main menu whose five image buttons slide in from the left edge and send the player
 * elsewhere. Start resets global game flags and stretches the title and background GUITextures to
 * the screen. It then sizes the button rectangles from the button textures, scaling those textures
 * first on screens wider than 1500 pixels. On every call, OnGUI moves each rectangle's x toward
 * maxim and draws the buttons; a click writes static indices read elsewhere, then loads scene 1 or
 * quits. The credits button swaps in its focused image and opens a second button that restores the
 * saved image.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MenuExampleJS : MonoBehaviour
{
    public Texture2D selectLevelFocused;

    public Texture2D selectLevelNormal;

    public GUITexture mainPicture;

    public Texture2D quickRaceFocused;

    public Texture2D quickRaceNormal;

    public Texture2D settingsFocused;

    public Texture2D settingsNormal;

    public Texture2D creditsFocused;

    public Texture2D creditsNormal;

    public Texture2D exitFocused;

    public Texture2D exitNormal;

    public Texture2D temporarLevel;

    /// <summary>
    /// w and h are read when the component is constructed, and Start reads them again before laying
    /// out the buttons.
    /// </summary>
    private float w = Screen.width;

    private float h = Screen.height;

    public GUITexture nameOfGame;

    private Rect selectLevelRect;

    private Rect quickRaceRect;

    private Rect settingsRect;

    private Rect creditsRect;

    private Rect exitRect;

    private String nameOfSelectedObject = String.Empty;

    public GUIStyle transparentStyle = new GUIStyle();

    /// <summary>
    /// minim is the shared x of all five buttons; as an int, each eased step is truncated to whole
    /// pixels.
    /// </summary>
    private int minim;

    private float maxim;

    private float duration;

    /// <summary>
    /// timer is the Lerp fraction for the slide; it grows by deltaTime / duration on each OnGUI
    /// call, so with duration 60 it gains 1 for every 60 seconds summed over calls.
    /// </summary>
    private float timer;

    private bool isCreditsSelected;

    public MenuExampleJS()
    {
        // Slide target from the construction-time width; Start replaces it only on screens 1500
        // pixels wide or narrower. Example: width 1920 gives 960 - 400 = 560.
        maxim = w / 2 - 400;
        duration = 60f;
    }

    public virtual void Start()
    {
        Time.timeScale = 1;
        CarControlRemote.isGameFinished = false;
        CarControlRemote.isLevelFinished = false;
        // Transform positions and pixelInset are structs returned by value, so each change is made
        // on a copy and then assigned back.
        Vector3 posX = nameOfGame.transform.position;
        posX.x = -0.05f;
        nameOfGame.transform.position = posX;
        Vector3 posY = nameOfGame.transform.position;
        posY.y = 0.55f;
        nameOfGame.transform.position = posY;
        Rect insetX = nameOfGame.pixelInset;
        insetX.x = Screen.width / 20;
        nameOfGame.pixelInset = insetX;
        Rect insetY = nameOfGame.pixelInset;
        insetY.y = Screen.height / 40;
        nameOfGame.pixelInset = insetY;
        Vector3 zPos = nameOfGame.transform.position;
        zPos.z = 100;
        nameOfGame.transform.position = zPos;
        Rect insetWidth = nameOfGame.pixelInset;
        insetWidth.width = Screen.width;
        nameOfGame.pixelInset = insetWidth;
        Rect insetHeight = nameOfGame.pixelInset;
        insetHeight.height = Screen.height / 2;
        nameOfGame.pixelInset = insetHeight;
        Rect pictureX = mainPicture.pixelInset;
        // The inset starts half a screen left of and below the anchor and spans the full screen,
        // so the picture covers the view around its transform position.
        pictureX.x = -(Screen.width / 2);
        this.mainPicture.pixelInset = pictureX;
        Rect pictureY = mainPicture.pixelInset;
        pictureY.y = -(Screen.height / 2);
        this.mainPicture.pixelInset = pictureY;
        Rect pictureWidth = mainPicture.pixelInset;
        pictureWidth.width = Screen.width;
        this.mainPicture.pixelInset = pictureWidth;
        Rect pictureHeight = mainPicture.pixelInset;
        pictureHeight.height = Screen.height;
        this.mainPicture.pixelInset = pictureHeight;
        w = Screen.width;
        h = Screen.height;
        {
            // On wide screens the textures go to TextureScale.Bilinear with half the screen width
            // and an eighth of its height, and the rectangles read the texture sizes afterwards.
            // Example: if a 1920x1080 screen leaves them 960x135, quickRace y is 540 - 135 - 30 =
            // 375 and selectLevel y is 637.2 - 135 - 24 = 478.2.
            if (!(w <= 1500f)) {
                TextureScale.Bilinear(this.quickRaceNormal, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.quickRaceFocused, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.settingsNormal, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.settingsFocused, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.creditsFocused, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.creditsNormal, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.exitNormal, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.exitFocused, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.selectLevelFocused, Screen.width / 2, Screen.height / 8);
                TextureScale.Bilinear(this.selectLevelNormal, Screen.width / 2, Screen.height / 8);
                quickRaceRect = new Rect(-100, 0.5f * h - this.quickRaceNormal.height - 30, this.quickRaceNormal.width - 40, this.quickRaceNormal.height);
                selectLevelRect = new Rect(-100, 0.59f * h - this.selectLevelNormal.height - 24, this.selectLevelNormal.width - 40, this.selectLevelNormal.height);
                settingsRect = new Rect(-100, 0.68f * h - this.settingsNormal.height - 18, this.settingsNormal.width - 40, this.settingsNormal.height);
                creditsRect = new Rect(-100, 0.77f * h - this.creditsNormal.height - 12, this.creditsNormal.width - 40, this.settingsNormal.height);
                exitRect = new Rect(-100, 0.86f * h - this.exitNormal.height - 6, this.exitNormal.width - 40, this.exitNormal.height);
            }
            else
            {
                // Narrower screens keep the textures unchanged, set the target to half the width
                // minus 200 and subtract only half a texture height. Example: h 720 and a
                // 100-pixel texture put quickRace at y 360 - 50 - 25 = 285.
                maxim = w / 2 - 200;
                quickRaceRect = new Rect(-50, 0.5f * h - this.quickRaceNormal.height / 2 - 25, this.quickRaceNormal.width - 40, this.quickRaceNormal.height);
                selectLevelRect = new Rect(-100, 0.57f * h - this.selectLevelNormal.height / 2 - 20, this.selectLevelNormal.width - 40, this.selectLevelNormal.height);
                settingsRect = new Rect(-100, 0.64f * h - this.settingsNormal.height / 2f - 15, this.settingsNormal.width - 40, this.settingsNormal.height);
                creditsRect = new Rect(-100, 0.71f * h - this.creditsNormal.height / 2f - 10, this.creditsNormal.width - 40, this.settingsNormal.height);
                exitRect = new Rect(-100, 0.78f * h - this.exitNormal.height / 2f - 5, this.exitNormal.width - 40, this.exitNormal.height);
            }
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // The slide runs until minim is within 10 pixels of maxim; after that the rectangles keep
        // their last x.
        if (minim < maxim - 10)
        {
            // Example: minim 0, maxim 560 and timer 0.01 give 5.6, stored as 5.
            minim = (int)Mathf.Lerp(minim, maxim, timer);
            timer += Time.deltaTime / duration;
            selectLevelRect.x = minim;
            settingsRect.x = minim;
            quickRaceRect.x = minim;
            creditsRect.x = minim;
            exitRect.x = minim;
        }
        // The backing box uses the exit button's x and width, starts 1.3 button heights above the
        // select-level button, and is 2.1 times the gap between those two buttons tall.
        GUI.Box(new Rect(exitRect.x, selectLevelRect.y - selectLevelRect.height * 1.3f, exitRect.width, (exitRect.y - selectLevelRect.y) * 2.1f), String.Empty);
        // The buttons are chained through else, so a click on one skips drawing and checking the
        // rest for that event, in the order shown.
        if (GUI.Button(quickRaceRect, quickRaceNormal, transparentStyle))
        {
            // Quick race writes both static indices, loads scene 1 and then sets
            // CarMain.positionOfCar.
            LoadLevel.levelIndex = 6;
            selectCar.levelIndex = 1;
            Application.LoadLevel(1);
            CarMain.positionOfCar = new Vector3(931.2525f, 3.917591f, 2110.712f);
        }
        else
        {
            if (GUI.Button(selectLevelRect, selectLevelNormal, transparentStyle))
            {
                // The focused image overwrites the normal field itself, so this button, like
                // settings and exit, keeps it for the rest of this menu's life.
                this.selectLevelNormal = this.selectLevelFocused;
                LoadLevel.levelIndex = 2;
                Application.LoadLevel(1);
            }
            else
            {
                if (GUI.Button(settingsRect, settingsNormal, transparentStyle))
                {
                    this.settingsNormal = this.settingsFocused;
                    LoadLevel.levelIndex = 4;
                    Application.LoadLevel(1);
                }
                else
                {
                    if (GUI.Button(creditsRect, creditsNormal, transparentStyle))
                    {
                        // Only the first click saves the unfocused image; a later click while
                        // credits are open would otherwise save the focused one.
                        if (!isCreditsSelected)
                        {
                            this.temporarLevel = this.creditsNormal;
                        }
                        this.creditsNormal = this.creditsFocused;
                        isCreditsSelected = true;
                    }
                    else
                    {
                        if (GUI.Button(exitRect, exitNormal, transparentStyle))
                        {
                            this.exitNormal = this.exitFocused;
                            Application.Quit();
                        }
                    }
                }
            }
        }
        // An identity matrix makes the credits button use plain screen pixels.
        GUI.matrix = Matrix4x4.identity;
        if (isCreditsSelected)
        {
            // Example: on 1920x1080 these fractions give x 537.6, y 216, width 1152 and height
            // 216.
            Rect r = ScrRect(0.28f, 0.2f, 0.6f, 0.2f);
            if (GUI.Button(r, "Uses Edy's Vehicle Physics by Sam Carter"))
            {
                // Clicking the credits text restores the saved image and hides this button.
                this.creditsNormal = this.temporarLevel;
                isCreditsSelected = false;
            }
        }
    }

    /// <summary>
    /// Converts screen fractions to pixels using the current width and height.
    /// </summary>
    private Rect ScrRect(float x, float y, float wd, float ht)
    {
        return new Rect(x * Screen.width, y * Screen.height, wd * Screen.width, ht * Screen.height);
    }

    public virtual void Main()
    {
    }
}
