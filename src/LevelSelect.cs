/*
 * Shows a backdrop and a left-hand column of eight buttons, each loading the scene whose name
 * matches its label. A click sets isLoading before the load, so the overlay label appears in the
 * same GUI pass and on every pass after, since the flag is never cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSelect : MonoBehaviour
{
    public GUISkin gSkin;
    public Texture2D backdrop;
    private bool isLoading;


    public LevelSelect()
    {
        isLoading = false;
    }

    public void OnGUI()
    {
        // A UnityEngine.Object tests false when null or destroyed. In that case the previously
        // active GUI.skin stays in use and the message is logged on every OnGUI call, which can
        // run several times per frame.
        if (gSkin)
        {
            GUI.skin = gSkin;
        }
        else
        {
            Debug.Log("StartMenuGUI : GUI Skin object missing!");
        }
        // Inside checked, an int multiply such as Screen.height*2 throws OverflowException instead
        // of wrapping.
        checked
        {
            var guiStyle = new GUIStyle();
            guiStyle.normal.background = backdrop;
            GUI.Label(new Rect((Screen.width - Screen.height*2)*0.75f, 0f, Screen.height*2, Screen.height), "", guiStyle);
            // Every button shares the left edge Screen.width/2 - 320 and steps down 38 pixels
            // while being 40 tall, so neighbours overlap by 2. At height 720, Level1 starts at y
            // 414 and Level8 at 680, ending on the bottom edge.
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 306, 100f, 40f), "Level1"))
            {
                isLoading = true;
                Application.LoadLevel("Level1");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 268, 130f, 40f), "Level2"))
            {
                isLoading = true;
                Application.LoadLevel("Level2");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 230, 100f, 40f), "Level3"))
            {
                isLoading = true;
                Application.LoadLevel("Level3");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 192, 130f, 40f), "Level4"))
            {
                isLoading = true;
                Application.LoadLevel("Level4");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 154, 110f, 40f), "Level5"))
            {
                isLoading = true;
                Application.LoadLevel("Level5");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 116, 100f, 40f), "Level6"))
            {
                isLoading = true;
                Application.LoadLevel("Level6");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 78, 130f, 40f), "Level7"))
            {
                isLoading = true;
                Application.LoadLevel("Level7");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 40, 110f, 40f), "Level8"))
            {
                isLoading = true;
                Application.LoadLevel("Level8");
            }
            // The style string is resolved against whatever GUI.skin is active at this point.
            if (isLoading)
                GUI.Label(new Rect((Screen.width/2 - 110), (Screen.height/2 - 60), 400, 70), "", "mainMenuTitle");
        }
    }

    public void Main()
    {
    }
}
