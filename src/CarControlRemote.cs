/*
 * Drives the player's car from touch buttons or the accelerometer, runs a countdown and a money
 * counter, and shows the end-of-run menu. Start sizes and places the four on-screen buttons from
 * the screen size and takes the active car from mainCar. Update turns touches into motor, steer
 * and gear inputs on that car. OnGUI adds up money, draws the timer and money labels, decides when
 * the run is over and handles Retry and Main Menu. The static flags isGameFinished,
 * isLevelFinished and isGameLost are shared with the collision scripts, which set them, and they
 * survive scene loads, so Awake and Start reset them. Money is appended as one line to money.txt
 * in the persistent data folder when a run is left.
 */
using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class CarControlRemote : MonoBehaviour
{
    private bool isPressed;
    public CarMain mainCar;
    private CarControl carControl;
    public GUITexture leftGuiTexture;
    public GUITexture rightGuiTexture;
    public GUITexture accelerateGuiTexture;
    public GUITexture backGuiTexture;
    public GUITexture gamePausedTexture;
    [NonSerialized]
    public static bool isGameFinished;
    private bool toggleImg;
    public GUISkin guiSkinew;
    [NonSerialized]
    public static bool isGameLost;
    /// <summary>
    /// Computed once when the component is created, from the screen size at that time, and used as
    /// the top-left of the end menu buttons; on a 1920x1080 screen width is 860 and height is 500.
    /// </summary>
    private int width = Screen.width / 2 - 100;
    private int height = Screen.height / 2 - 40;
    [NonSerialized]
    public static int sizeGlobalFont;
    /// <summary>
    /// True when useAccelerometer.txt exists; steering then comes from device tilt and the left and
    /// right buttons are hidden.
    /// </summary>
    private bool notOnScreenControls;

    [NonSerialized]
    public static float moneyToBuy;
    /// <summary>
    /// Set when the pause tap has already written the money to file, so Retry and Main Menu skip a
    /// second write.
    /// </summary>
    private bool isHitPause;

    [NonSerialized]
    public static int timerToStop = 40;
    [NonSerialized]
    public static int livesLeft = 3;
    private double previousPosition;
    public string textTime;
    public int totalLives = 3;

    private bool passed;
    [NonSerialized]
    public static bool isLevelFinished;

    void Awake()
    {
        // A scene load does not reset static values, so the countdown length is restored here.
        timerToStop = 40;
    }

    void Start()
    {
        isGameFinished = false;
        if (Time.timeScale != 1)
        {
            Time.timeScale = 1;
        }

        // Only the file's presence matters; its contents are not read.
        if (File.Exists(Application.persistentDataPath + "/useAccelerometer.txt"))
        {
            notOnScreenControls = true;
        }

        livesLeft = totalLives;

        carControl = mainCar.getSelectedCar();
        previousPosition = carControl.transform.position.z;

        // Each button is sized from the screen and moved left by a fraction of its own height; on
        // 1920x1080 this gives font size 36, button width 240, height 216 and a left-button x of
        // -108.
        sizeGlobalFont = Screen.height / 30;
        int widthLeftTexture = Screen.width / 8;
        Rect pixelLeft = leftGuiTexture.pixelInset;
        pixelLeft.width = widthLeftTexture;
        leftGuiTexture.pixelInset = pixelLeft;

        int heightLeftTexture = Screen.height / 5;
        Rect pixelLeftHeight = leftGuiTexture.pixelInset;
        pixelLeftHeight.height = heightLeftTexture;
        leftGuiTexture.pixelInset = pixelLeftHeight;


        float xLeftTexture = -(leftGuiTexture.pixelInset.height / 2);
        Rect pixelLeftPositionX = leftGuiTexture.pixelInset;
        pixelLeftPositionX.x = xLeftTexture;
        leftGuiTexture.pixelInset = pixelLeftPositionX;


        //RIGHT




        int widthRightTexture = Screen.width / 8;
        Rect pixelWidthRight = rightGuiTexture.pixelInset;
        pixelWidthRight.width = widthRightTexture;
        rightGuiTexture.pixelInset = pixelWidthRight;

        int heightRightTexture = Screen.height / 5;
        Rect pixelRightHeight = rightGuiTexture.pixelInset;
        pixelRightHeight.height = heightRightTexture;
        rightGuiTexture.pixelInset = pixelRightHeight;


        float xRightTexture = -(leftGuiTexture.pixelInset.height / 5);
        Rect pixelRightPositionX = rightGuiTexture.pixelInset;
        pixelRightPositionX.x = xRightTexture;
        rightGuiTexture.pixelInset = pixelRightPositionX;


        //ACCELERATE
        int widthAccelerateTexture = Screen.width / 7;
        Rect pixelLeftAccelerate = accelerateGuiTexture.pixelInset;
        pixelLeftAccelerate.width = widthAccelerateTexture;
        accelerateGuiTexture.pixelInset = pixelLeftAccelerate;

        int heightAccelerateTexture = Screen.height / 5;
        Rect pixelAccelerateHeight = accelerateGuiTexture.pixelInset;
        pixelAccelerateHeight.height = heightAccelerateTexture;
        accelerateGuiTexture.pixelInset = pixelAccelerateHeight;


        // With a height of 216 this gives an x of about -196.4; the back button below gets -270.
        float xAccelerateTexture = -(accelerateGuiTexture.pixelInset.height / 1.1f);
        Rect pixelAcceleratePositionX = accelerateGuiTexture.pixelInset;
        pixelAcceleratePositionX.x = xAccelerateTexture;
        accelerateGuiTexture.pixelInset = pixelAcceleratePositionX;


        //BACK
        int widthBackTexture = Screen.width / 7;
        Rect pixelLeftBack = backGuiTexture.pixelInset;
        pixelLeftBack.width = widthBackTexture;
        backGuiTexture.pixelInset = pixelLeftBack;

        int heightBackTexture = Screen.height / 5;
        Rect pixelBackHeight = backGuiTexture.pixelInset;
        pixelBackHeight.height = heightBackTexture;
        backGuiTexture.pixelInset = pixelBackHeight;

        float xBackTexture = -(backGuiTexture.pixelInset.height * 1.25f);
        Rect pixelBackPositionX = backGuiTexture.pixelInset;
        pixelBackPositionX.x = xBackTexture;
        backGuiTexture.pixelInset = pixelBackPositionX;

        // With tilt steering, the back button is moved further left (x -1404 at height 216) and
        // both steering buttons are switched off.
        if (notOnScreenControls)
        {
            float xPauseTexture = -(backGuiTexture.pixelInset.height * 6.5f);
            Rect pixelPausePositionX = backGuiTexture.pixelInset;
            pixelPausePositionX.x = xPauseTexture;
            backGuiTexture.pixelInset = pixelPausePositionX;

            leftGuiTexture.active = false;
            rightGuiTexture.active = false;
        }
    }

    void Update()
    {
        print(isGameFinished);
        // The Android back key clears the run flags and the finished-car count, then loads scene 1
        // with LoadLevel.levelIndex 2.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
        {
            Time.timeScale = 1;
            isGameFinished = false;
            LoadLevel.levelIndex = 2;
            waypoint.numberOfCarsFinished = 0;
            Application.LoadLevel(1);
            isGameLost = false;
            isLevelFinished = false;
        }

        // A tap on the pause texture toggles: if the run is already marked finished it resumes and
        // clears isHitPause, otherwise it saves the money and sets both flags, which makes OnGUI
        // slow time and show the menu.
        if (Input.GetMouseButtonUp(0) && gamePausedTexture.HitTest(Input.mousePosition))
        {
            if (isLevelFinished && isGameFinished)
            {
                isLevelFinished = false;
                isGameFinished = false;
                Time.timeScale = 1;
                AudioListener.volume = 1;
                moneyToBuy = 0;
                isHitPause = false;
            }
            else
            {
                StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/money.txt", true);
                sw.WriteLine(string.Format("{0}", moneyToBuy));
                sw.Close();

                isHitPause = true;
                isLevelFinished = true;
                isGameFinished = true;
            }
        }

        // Tilt along the device x axis is passed straight to steering each frame.
        if (notOnScreenControls)
        {
            carControl.steerInput = Input.acceleration.x;
        }
        // In scenes 6, 7 and 8 the car is driven automatically: full throttle until SpeedMS times
        // 2.4 reaches 30 (SpeedMS 12.5), then none, with no brakes and gear 1.
        if (carControl && Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8)
        {
            if (!(CarMain.SpeedMS * 2.4f >= 30))
            {
                carControl.motorInput = 1;
            }
            else
            {
                carControl.motorInput = 0;
            }

            if (!notOnScreenControls)
            {
                carControl.steerInput = 0;
            }
            carControl.brakeInput = 0;
            carControl.handbrakeInput = 0;
            carControl.gearInput = 1;
        }

        // Touches are read after the automatic driving above, so a held button overrides those
        // inputs for this frame; ended and cancelled touches are ignored.
        for (int i = 0; i < Input.touchCount; i++)
        {
            carControl = mainCar.getSelectedCar();
            if (Input.GetTouch(i).phase != TouchPhase.Ended)
            {
                if (Input.GetTouch(i).phase != TouchPhase.Canceled)
                {
                    if (accelerateGuiTexture.HitTest(Input.GetTouch(i).position))
                    {
                        carControl.readUserInput = true;
                        if (carControl)
                        {
                            carControl.readUserInput = true;
                            carControl.motorInput = 1;
                            // Each frame a touch holds accelerate adds 1 to the money while the
                            // run is active, on top of the time-based amount added in OnGUI.
                            if (!isLevelFinished && !isGameFinished)
                            {
                                moneyToBuy = moneyToBuy + 1;
                            }
                        }
                    }


                    if (!notOnScreenControls)
                    {
                        if (leftGuiTexture.HitTest(Input.GetTouch(i).position))
                        {
                            carControl.readUserInput = true;
                            carControl.steerInput = -1;
                        }
                    }


                    if (!notOnScreenControls)
                    {
                        if (rightGuiTexture.HitTest(Input.GetTouch(i).position))
                        {
                            carControl.readUserInput = true;
                            carControl.steerInput = 1;
                        }
                    }


                    if (backGuiTexture.HitTest(Input.GetTouch(i).position))
                    {
                        carControl.readUserInput = true;
                        // Reverse only above the threshold: SpeedMS 15 gives 36, so motorInput
                        // becomes -1; SpeedMS 10 gives 24, so the car keeps full throttle.
                        if (!(CarMain.SpeedMS * 2.4f <= 30))
                        {
                            carControl.motorInput = -1;
                        }
                        else
                        {
                            carControl.motorInput = 1;
                        }

                        carControl.brakeInput = 0;
                        carControl.handbrakeInput = 0;
                        carControl.gearInput = 1;
                    }
                }
            }
        }
    }


    void OnGUI()
    {
        GUI.skin = guiSkinew;
        GUI.skin.label.fontSize = Screen.height / 12;
        GUI.skin.button.fontSize = sizeGlobalFont;

        // OnGUI runs once per GUI event, usually more than once a frame, so deltaTime is added on
        // each call while throttle is at least 0.1.
        if (!isGameFinished && !isLevelFinished && carControl.motorInput >= 0.1f)
        {
            moneyToBuy += Time.deltaTime;
        }

        // Remaining seconds rounded to two digits: 12.3 s into a 40 s level shows 28, and the
        // value goes negative after the limit.
        textTime = string.Format("{0:00}", timerToStop - Time.timeSinceLevelLoad);
        {
            GUI.color = Color.red;
            GUI.Label(new Rect(Screen.width / 2 - 100, 60, 400, 100), textTime);
        }
        GUI.color = Color.white;
        GUI.Label(new Rect(0, GUI.skin.label.fontSize * 2, 1000, 300), string.Format("$ {0:00}", moneyToBuy));


        print(carControl.transform.rotation.y);
        // The run ends once money passes 100 while the car's heading is below 100 or above 260
        // degrees.
        if (moneyToBuy > 100 && (carControl.transform.rotation.eulerAngles.y < 100 || carControl.transform.rotation.eulerAngles.y > 260))
        {
            isGameFinished = true;
        }

        if (Time.timeSinceLevelLoad >= timerToStop)
        {
            isGameFinished = true;
        }

        if (isGameFinished)
        {
            // While the run is finished, time runs at a thousandth of normal speed and sound is
            // muted until a button restores both.
            Time.timeScale = 0.001f;
            AudioListener.volume = 0;
            // On 1920x1080, Screen.height / 12 is integer division giving 90, so the Retry
            // button's top is 500 + 135 - 100 = 535.
            if (GUI.Button(new Rect(width, height + Screen.height / 12 * 1.5f - 100, sizeGlobalFont * 5,
                sizeGlobalFont * 2), "Retry"))
            {
                Time.timeScale = 1;
                isLevelFinished = false;
                // Skipped when the pause tap already appended this run's money.
                if (!isHitPause)
                {
                    StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/money.txt", true);
                    sw.WriteLine(string.Format("{0}", moneyToBuy));
                    sw.Close();
                }

                // A selectCar.levelIndex of 1, 2 or 3 picks LoadLevel.levelIndex 6, 7 or 8, loads
                // scene 1 and sets CarMain.positionOfCar; any other value loads nothing but still
                // resets the flags below.
                if (selectCar.levelIndex == 1)
                {
                    LoadLevel.levelIndex = 6;
                    Application.LoadLevel(1);
                    CarMain.positionOfCar = new Vector3(931.2525f, 3.917591f, 2110.712f);
                }
                if (selectCar.levelIndex == 2)
                {
                    Time.timeScale = 1;
                    LoadLevel.levelIndex = 7;
                    Application.LoadLevel(1);
                    CarMain.positionOfCar = new Vector3(931.2525f, 3.917591f, 2120.712f);
                }
                if (selectCar.levelIndex == 3)
                {
                    Time.timeScale = 1;
                    LoadLevel.levelIndex = 8;
                    Application.LoadLevel(1);
                    CarMain.positionOfCar = new Vector3(931.2525f, 3.917591f, 2120.712f);
                }

                isGameFinished = false;
                Time.timeScale = 1; //Return back the speed to normal
                AudioListener.volume = 1;
                moneyToBuy = 0;
            }


            if (GUI.Button(
                new Rect(width, height + Screen.height / 12 * 1.5f - 100 + sizeGlobalFont * 5.2f, sizeGlobalFont * 5.5f,
                    sizeGlobalFont * 2), "Main Menu"))
            {
                // Main Menu appends the money unless pause already did, resets lives, flags and
                // the finished-car count, and loads scene 1 with LoadLevel.levelIndex 2.
                if (!isHitPause)
                {
                    StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/money.txt", true);
                    sw.WriteLine(string.Format("{0}", moneyToBuy));
                    sw.Close();
                }

                LoadLevel.levelIndex = 0;
                isGameFinished = false;
                Time.timeScale = 1; //Return back the speed to normal
                livesLeft = totalLives;
                LoadLevel.levelIndex = 2;
                waypoint.numberOfCarsFinished = 0;
                AudioListener.volume = 1;
                passed = false;
                isLevelFinished = false;
                Application.LoadLevel(1);
            }
        }

        // Clearing the skin makes later GUI drawing use the default skin.
        GUI.skin = null;
    }
}
