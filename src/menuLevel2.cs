/*
 * Draws the backdrop with Menu and Restart buttons for level 2. Menu loads the Menu scene and
 * Restart reloads Level2 by name. Either click sets isLoading so the overlay label shows from then
 * on.
 */
using System;
using UnityEngine;

[Serializable]
public class menuLevel2 : MonoBehaviour
{
    public GUISkin gSkin;
    public Texture2D backdrop;
    private bool isLoading;


    public menuLevel2()
    {
        isLoading = false;
    }

    public void OnGUI()
    {
        if (gSkin)
        {
            GUI.skin = gSkin;
        }
        else
        {
            Debug.Log("StartMenuGUI : GUI Skin object missing!");
        }
        checked
        {
            var guiStyle = new GUIStyle();
            guiStyle.normal.background = backdrop;
            GUI.Label(new Rect((Screen.width - Screen.height*2)*0.75f, 0f, Screen.height*2, Screen.height), "", guiStyle);
            // Menu is 80 wide and Restart 100, both starting at Screen.width/2 - 320. Rows are 38
            // pixels apart, so at height 720 they begin at y 642 and 680.
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 78, 80f, 40f), "Menu"))
            {
                isLoading = true;
                Application.LoadLevel("Menu");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 40, 100f, 40f), "Restart"))
            {
                isLoading = true;
                Application.LoadLevel("Level2");
            }
            if (isLoading)
                GUI.Label(new Rect((Screen.width/2 - 110), (Screen.height/2 - 60), 400, 70), "", "mainMenuTitle");
        }
    }

    public void Main()
    {
    }
}
