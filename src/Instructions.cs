/*
 * Draws a backdrop and a single Back button on every GUI pass. Clicking Back sets isLoading and
 * loads the scene named Menu. From then on a label styled mainMenuTitle is drawn on each pass.
 */
using System;
using UnityEngine;

[Serializable]
public class Instructions : MonoBehaviour
{
    public GUISkin gSkin;
    public Texture2D backdrop;
    private bool isLoading;


    public Instructions()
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
            // The backdrop is twice the screen height wide. At 1280x720 that gives 1440 pixels
            // placed at x = (1280 - 1440) * 0.75 = -120.
            GUI.Label(new Rect((Screen.width - Screen.height*2)*0.75f, 0f, Screen.height*2, Screen.height), "", guiStyle);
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
