/*
 * Runs a car-selection screen. One car prefab at a time is instantiated at a fixed spot and spun,
 * and the left and right on-screen controls cycle through spawnObjects. OnGUI draws the car name,
 * the balance, and either a lock prompt with BUY or a RACE button. Start reads the unlock count
 * from levels.txt and the balance from money.txt in persistent storage, while buying appends to
 * levels.txt and rewrites money.txt. RACE passes the chosen index and a start position through
 * CarMain statics, picks a LoadLevel index from levelIndex, and loads scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class selectCar : MonoBehaviour
{
    /// <summary>
    /// Fixed spot where every previewed car is spawned; it is set in Start and reused for each
    /// swap.
    /// </summary>
    private Vector3 positionToInstantiate;
    public GUITexture leftControl;
    public GUITexture rightControl;
    public GameObject[] spawnObjects;
    /// <summary>
    /// Index into spawnObjects of the car on show, kept in 0..Length-1 by the wrap in Update. It
    /// also picks the price, and the car counts as unlocked when the index is no greater than
    /// counterOfLevelsAchivemend.
    /// </summary>
    private int currentSelectedCar;
    private Quaternion rotation;
    [NonSerialized]
    public static GameObject currentObject;
    /// <summary>
    /// Prefab for the current index, compared by name with the live instance before swapping.
    /// </summary>
    private GameObject preInstantatedObject;
    /// <summary>
    /// Display name, which is the instance name with its last seven characters cut off.
    /// </summary>
    private string nameOfObject = System.String.Empty;
    public GUISkin guiSkinNew;
    /// <summary>
    /// Half the screen size, read once when the component is created; it sizes the lock prompt.
    /// </summary>
    private int w = Screen.width/2;
    private int h = Screen.height/2;
    /// <summary>
    /// Button font size, overwritten in Start with a third of the control height.
    /// </summary>
    public int fontSize;
    /// <summary>
    /// Balance shown on screen and spent on purchases; at Start it is the sum of all lines of
    /// money.txt.
    /// </summary>
    private float moneyEarned;
    [NonSerialized]
    public static int levelIndex;
    /// <summary>
    /// Number of lines in levels.txt, one per purchase; car indices 0 through this value are
    /// unlocked. For example, two lines unlock indices 0, 1 and 2.
    /// </summary>
    private int counterOfLevelsAchivemend;
    /// <summary>
    /// Prices as strings parsed at purchase time; index n costs level(n+1), so index 1 costs 80000
    /// and index 8 costs 1000000.
    /// </summary>
    private string level1 = "50000";
    private string level2 = "80000";
    private string level3 = "100000";
    private string level4 = "120000";
    private string level5 = "150000";
    private string level6 = "300000";
    private string level7 = "500000";
    private string level8 = "800000";
    private string level9 = "1000000";
    /// <summary>
    /// The same prices with spaces, used only for display in the lock prompt.
    /// </summary>
    private string levelToDisplay1 = "50 000";
    private string levelToDisplay2 = "80 000";
    private string levelToDisplay3 = "100 000";
    private string levelToDisplay4 = "120 000";
    private string levelToDisplay5 = "150 000";
    private string levelToDisplay6 = "300 000";
    private string levelToDisplay7 = "500 000";
    private string levelToDisplay8 = "800 000";
    private string levelToDisplay9 = "1 000 000";
    /// <summary>
    /// Format string for the lock prompt, where {0} takes the display price. It is reset on every
    /// swap because a BUY that matches no price replaces it.
    /// </summary>
    private string textForBuyMode = "Locked!\nYou need ${0}\n to UNLOCK this Car ";
    public virtual void Start()
    {
        // Sets normal time so the spin and later scenes run at full speed whatever the previous
        // scene left.
        Time.timeScale = 1;
        positionToInstantiate.x = 7.300774f;
        positionToInstantiate.y = -0.1710763f;
        positionToInstantiate.z = 10.57388f;
        // The first car is index 0, the int default, spawned with identity rotation.
        currentObject = ((GameObject)(UnityEngine.Object.Instantiate(spawnObjects[currentSelectedCar],positionToInstantiate,Quaternion.identity)));
        // Unity names an instance as the prefab name plus (Clone), so removing the last seven
        // characters turns Buggy(Clone) into Buggy.
        nameOfObject = currentObject.transform.name.Remove(currentObject.transform.name.Length-7,7);
        // Passes TextureScale.Bilinear a target of a twelfth of the screen width by a tenth of its
        // height; the insets below are then sized from the textures' resulting size.
        TextureScale.Bilinear(((Texture2D)(leftControl.texture)),(Screen.width/12),(Screen.height/10));
        TextureScale.Bilinear(((Texture2D)(rightControl.texture)),(Screen.width/12),(Screen.height/10));
        // pixelInset is a Rect struct returned by value, so each edit is made on a copy and
        // assigned back; assigning leftControl.pixelInset.width directly would not compile.
        Rect leftInset = leftControl.pixelInset;
        leftInset.width = leftControl.texture.width;
        leftControl.pixelInset = leftInset;
        leftInset = leftControl.pixelInset;
        leftInset.height = leftControl.texture.height;
        leftControl.pixelInset = leftInset;
        Rect rightInset = rightControl.pixelInset;
        rightInset.width = rightControl.texture.width;
        rightControl.pixelInset = rightInset;
        rightInset = rightControl.pixelInset;
        rightInset.height = rightControl.texture.height;
        rightControl.pixelInset = rightInset;
        // A third of the control height: on a screen 1080 pixels tall the texture is 108 high,
        // giving 36.
        fontSize = (((int)(rightControl.pixelInset.height/3)));
        // Without levels.txt the counter stays 0, so only index 0 is unlocked.
        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/levels.txt")))
        {
            var levelsReader = System.IO.File.OpenText(String.Concat(Application.persistentDataPath,"/levels.txt"));
            // Only the line count matters; the line contents are ignored.
            for (var line = levelsReader.ReadLine(); line != null; line = levelsReader.ReadLine())
            {
                counterOfLevelsAchivemend++;
            }
            levelsReader.Close();
        }
        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
        {
            var moneyReader = System.IO.File.OpenText(String.Concat(Application.persistentDataPath,"/money.txt"));
            for (var line = moneyReader.ReadLine(); line != null; line = moneyReader.ReadLine())
            {
                moneyEarned += float.Parse(line);
            }
            moneyReader.Close();
        }
    }
    public virtual void Update()
    {
        // Unity's object truth test is false once the instance is destroyed; the spin is 20
        // degrees per second about the car's own up axis.
        if (currentObject)
            currentObject.transform.Rotate(Vector3.up * 20.0f * Time.deltaTime, Space.Self);
        if (Input.GetMouseButtonUp(0) && leftControl.HitTest(Input.mousePosition))
        {
            // Mathf.Sign(-1) is -1, so this steps one car back.
            currentSelectedCar = (int)(currentSelectedCar + Mathf.Sign(-1));
            textForBuyMode = "Locked!\nYou need ${0}\n to UNLOCK this Car ";
            // Wraps around: with five cars, stepping left from 0 gives 4.
            if (currentSelectedCar < 0)
                currentSelectedCar = spawnObjects.Length-1;
            else
                if (currentSelectedCar >= spawnObjects.Length)
                currentSelectedCar = 0;
            if (preInstantatedObject != spawnObjects[currentSelectedCar])
                preInstantatedObject = spawnObjects[currentSelectedCar];
            if (preInstantatedObject.transform.name != currentObject.transform.name)
            {
                // Destroy is deferred to the end of the frame, so the next line can still read the
                // old car's rotation and the new car continues the spin from the same angle.
                UnityEngine.Object.Destroy(currentObject);
                currentObject = ((GameObject)(UnityEngine.Object.Instantiate(preInstantatedObject,positionToInstantiate,currentObject.transform.rotation)));
                nameOfObject = currentObject.transform.name.Remove(currentObject.transform.name.Length-7,7);
            }
        }
        else
            if (Input.GetMouseButtonUp(0) && rightControl.HitTest(Input.mousePosition))
        {
            // Same steps as the left control but with +1; stepping right from the last index wraps
            // to 0.
            currentSelectedCar = (int)(currentSelectedCar + Mathf.Sign(+1));
            textForBuyMode = "Locked!\nYou need ${0}\n to UNLOCK this Car ";
            if (currentSelectedCar < 0)
                currentSelectedCar = spawnObjects.Length-1;
            else
                if (currentSelectedCar >= spawnObjects.Length)
                currentSelectedCar = 0;
            if (preInstantatedObject != spawnObjects[currentSelectedCar])
                preInstantatedObject = spawnObjects[currentSelectedCar];
            if (preInstantatedObject.transform.name != currentObject.transform.name)
            {
                UnityEngine.Object.Destroy(currentObject);
                currentObject = ((GameObject)(UnityEngine.Object.Instantiate(preInstantatedObject,positionToInstantiate,currentObject.transform.rotation)));
                nameOfObject = currentObject.transform.name.Remove(currentObject.transform.name.Length-7,7);
            }
        }
    }
    public virtual void OnGUI()
    {
        // Font sizes are set on the active skin every frame before drawing, and the skin is
        // cleared again at the end.
        GUI.skin.label.fontSize = Screen.height / 10;
        GUI.skin.button.fontSize = fontSize;
        GUI.Label(new Rect(Screen.width/2-130,20,Screen.width,400),nameOfObject);
        // The balance button widens with digit count: at 1400 wide, Screen.width/14 is 100, and
        // 80000 has five digits, so integer arithmetic gives 100*5/4 = 125. A zero balance uses
        // 100, and {0:00} pads to at least two digits.
        GUI.Button(new Rect(10,10,(moneyEarned==0?Screen.width/14:Screen.width/14*moneyEarned.ToString().Length/4),leftControl.texture.height),String.Format("${0:00} ",moneyEarned));
        // Index 0 is never locked because the counter is never negative.
        if (currentSelectedCar > counterOfLevelsAchivemend)
        {
            // Fills the prompt with the display price for the selected index, for example 120 000
            // at index 3.
            GUI.Button(new Rect(w-w/2,h*0.2f,w,h*1.3f),String.Format(textForBuyMode,(currentSelectedCar==0?levelToDisplay2:currentSelectedCar==1?levelToDisplay2:currentSelectedCar==2?levelToDisplay3:currentSelectedCar==3?levelToDisplay4:currentSelectedCar==4?levelToDisplay5:currentSelectedCar==5?levelToDisplay6:currentSelectedCar==6?levelToDisplay7:currentSelectedCar==7?levelToDisplay8:currentSelectedCar==8?levelToDisplay9:System.String.Empty)));
            // BUY and RACE share one rect, and only one of them is drawn in a frame.
            if (GUI.Button(new Rect(Screen.width-140,Screen.height-leftControl.texture.height*3,Screen.width/14,leftControl.texture.height),"BUY"))
            {
                // Each branch for indices 1 to 8 compares its price with the balance; when the
                // balance is short, nothing changes.
                float moneyToCompare = 0;
                if (currentSelectedCar == 1)
                {
                    moneyToCompare = float.Parse(level2);
                    if (moneyToCompare <= moneyEarned)
                    {
                        System.IO.StreamWriter pw = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/levels.txt"),true);
                        pw.WriteLine("good");
                        pw.Close();
                        moneyEarned -= moneyToCompare;
                        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
                            System.IO.File.Delete(String.Concat(Application.persistentDataPath,"/money.txt"));
                        System.IO.StreamWriter tm = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/money.txt"),true);
                        tm.WriteLine(String.Format("{0}",moneyEarned));
                        tm.Close();
                        // Unlocking goes by count, not by index: the counter rises by one
                        // whichever locked car was bought, matching the line just written.
                        counterOfLevelsAchivemend++;
                    }
                }
                else
                    if (currentSelectedCar == 2)
                {
                    moneyToCompare = float.Parse(level3);
                    if (moneyToCompare <= moneyEarned)
                    {
                        System.IO.StreamWriter pw1 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/levels.txt"),true);
                        pw1.WriteLine("good");
                        pw1.Close();
                        moneyEarned -= moneyToCompare;
                        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
                            System.IO.File.Delete(String.Concat(Application.persistentDataPath,"/money.txt"));
                        System.IO.StreamWriter tm1 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/money.txt"),true);
                        tm1.WriteLine(String.Format("{0}",moneyEarned));
                        tm1.Close();
                        counterOfLevelsAchivemend++;
                    }
                }
                else
                    if (currentSelectedCar == 3)
                {
                    moneyToCompare = float.Parse(level4);
                    if (moneyToCompare <= moneyEarned)
                    {
                        System.IO.StreamWriter pw2 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/levels.txt"),true);
                        pw2.WriteLine("good");
                        pw2.Close();
                        moneyEarned -= moneyToCompare;
                        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
                            System.IO.File.Delete(String.Concat(Application.persistentDataPath,"/money.txt"));
                        System.IO.StreamWriter tm2 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/money.txt"),true);
                        tm2.WriteLine(String.Format("{0}",moneyEarned));
                        tm2.Close();
                        counterOfLevelsAchivemend++;
                    }
                }
                else
                    if (currentSelectedCar == 4)
                {
                    moneyToCompare = float.Parse(level5);
                    if (moneyToCompare <= moneyEarned)
                    {
                        System.IO.StreamWriter pw3 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/levels.txt"),true);
                        pw3.WriteLine("good");
                        pw3.Close();
                        moneyEarned -= moneyToCompare;
                        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
                            System.IO.File.Delete(String.Concat(Application.persistentDataPath,"/money.txt"));
                        System.IO.StreamWriter tm3 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/money.txt"),true);
                        tm3.WriteLine(String.Format("{0}",moneyEarned));
                        tm3.Close();
                        counterOfLevelsAchivemend++;
                    }
                }
                else
                    if (currentSelectedCar == 5)
                {
                    moneyToCompare = float.Parse(level6);
                    if (moneyToCompare <= moneyEarned)
                    {
                        System.IO.StreamWriter pw4 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/levels.txt"),true);
                        pw4.WriteLine("good");
                        pw4.Close();
                        moneyEarned -= moneyToCompare;
                        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
                            System.IO.File.Delete(String.Concat(Application.persistentDataPath,"/money.txt"));
                        System.IO.StreamWriter tm4 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/money.txt"),true);
                        tm4.WriteLine(String.Format("{0}",moneyEarned));
                        tm4.Close();
                        counterOfLevelsAchivemend++;
                    }
                }
                else
                    if (currentSelectedCar == 6)
                {
                    moneyToCompare = float.Parse(level7);
                    if (moneyToCompare <= moneyEarned)
                    {
                        System.IO.StreamWriter pw5 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/levels.txt"),true);
                        pw5.WriteLine("good");
                        pw5.Close();
                        moneyEarned -= moneyToCompare;
                        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
                            System.IO.File.Delete(String.Concat(Application.persistentDataPath,"/money.txt"));
                        System.IO.StreamWriter tm5 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/money.txt"),true);
                        tm5.WriteLine(String.Format("{0}",moneyEarned));
                        tm5.Close();
                        counterOfLevelsAchivemend++;
                    }
                }
                else
                    if (currentSelectedCar == 7)
                {
                    moneyToCompare = float.Parse(level8);
                    if (moneyToCompare <= moneyEarned)
                    {
                        System.IO.StreamWriter pw6 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/levels.txt"),true);
                        pw6.WriteLine("good");
                        pw6.Close();
                        moneyEarned -= moneyToCompare;
                        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
                            System.IO.File.Delete(String.Concat(Application.persistentDataPath,"/money.txt"));
                        System.IO.StreamWriter tm6 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/money.txt"),true);
                        tm6.WriteLine(String.Format("{0}",moneyEarned));
                        tm6.Close();
                        counterOfLevelsAchivemend++;
                    }
                }
                else
                    if (currentSelectedCar == 8)
                {
                    moneyToCompare = float.Parse(level9);
                    if (moneyToCompare <= moneyEarned)
                    {
                        System.IO.StreamWriter pw7 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/levels.txt"),true);
                        pw7.WriteLine("good");
                        pw7.Close();
                        moneyEarned -= moneyToCompare;
                        if (System.IO.File.Exists(String.Concat(Application.persistentDataPath,"/money.txt")))
                            System.IO.File.Delete(String.Concat(Application.persistentDataPath,"/money.txt"));
                        System.IO.StreamWriter tm7 = new System.IO.StreamWriter(String.Concat(Application.persistentDataPath,"/money.txt"),true);
                        tm7.WriteLine(String.Format("{0}",moneyEarned));
                        tm7.Close();
                        counterOfLevelsAchivemend++;
                    }
                }
                else
                    textForBuyMode = "Insufficient money";
            }
        }
        else
            if (GUI.Button(new Rect(Screen.width-140,Screen.height-leftControl.texture.height*3,Screen.width/14,leftControl.texture.height),"RACE"))
        {
            // Hands the chosen index to CarMain through a static field so it survives the scene
            // load.
            CarMain.selectedCar = currentSelectedCar;
            // Each levelIndex picks a LoadLevel index and a start position; any other value only
            // sets selectedCar.
            if (levelIndex == 1)
            {
                LoadLevel.levelIndex = 6;
                Application.LoadLevel(1);
                // The start position is stored in a static after LoadLevel is called, for the next
                // scene to read.
                CarMain.positionOfCar = new Vector3(931.2525f,3.917591f,2110.712f);
            }
            if (levelIndex == 2)
            {
                Time.timeScale = 1.0f;
                LoadLevel.levelIndex = 7;
                Application.LoadLevel(1);
                CarMain.positionOfCar = new Vector3(931.2525f,3.917591f,2120.712f);
            }
            if (levelIndex == 3)
            {
                Time.timeScale = 1.0f;
                LoadLevel.levelIndex = 8;
                Application.LoadLevel(1);
                CarMain.positionOfCar = new Vector3(931.2525f,3.917591f,2120.712f);
            }
        }
        // BACK is drawn for every car, locked or not, and loads scene 0.
        if (GUI.Button(new Rect(40,Screen.height-leftControl.texture.height*3,Screen.width/14,leftControl.texture.height),"BACK"))
            Application.LoadLevel(0);
        // Setting GUI.skin to null makes Unity use its default skin for later GUI calls.
        GUI.skin = null;
    }
    public virtual void Main()
    {
    }
}
