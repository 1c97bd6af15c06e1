/*
 * Draws a backdrop and a single Back button on every GUI pass. Clicking Back sets isLoading and
 * loads the Menu scene, and after that the mainMenuTitle label is drawn on each pass.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSelect3 : MonoBehaviour
{
    public GUISkin gSkin;
    public Texture2D backdrop;
    private bool isLoading;


    public LevelSelect3()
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
            // The 100-pixel button spans Screen.width/2 - 40 to Screen.width/2 + 60, so it sits 10
            // pixels right of centre.
            if (GUI.Button(new Rect(Screen.width/2 - 40, Screen.height - 34, 100f, 40f), "Back"))
            {
                isLoading = true;
                Application.LoadLevel("Menu");
            }
            if (isLoading)
                GUI.Label(new Rect((Screen.width/2 - 110), (Screen.height/2 - 60), 400, 70), "", "mainMenuTitle");
        }
    }

    public void Main()
    {
    }
}
