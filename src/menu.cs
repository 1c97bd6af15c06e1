/*
 * Draws the backdrop and three stacked buttons: Campaign loads Level1, Level Select loads
 * LevelSelect and Instructions loads Instructions. Whichever is clicked sets isLoading, so the
 * overlay label is drawn on that pass and every pass after.
 */
using System;
using UnityEngine;

[Serializable]
public class menu : MonoBehaviour
{
    public GUISkin gSkin;
    public Texture2D backdrop;
    private bool isLoading;


    public menu()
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
            // The three buttons reuse the bottom three rows of the LevelSelect column, at 116, 78
            // and 40 pixels above the bottom edge. Campaign starts directly at Level1, the same
            // scene as the first entry in that column.
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 116, 100f, 40f), "Campaign"))
            {
                isLoading = true;
                Application.LoadLevel("Level1");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 78, 130f, 40f), "Level Select"))
            {
                isLoading = true;
                Application.LoadLevel("LevelSelect");
            }
            if (GUI.Button(new Rect(Screen.width/2 - 320, Screen.height - 40, 110f, 40f), "Instructions"))
            {
                isLoading = true;
                Application.LoadLevel("Instructions");
            }
            if (isLoading)
            {
                GUI.Label(new Rect((Screen.width/2 - 110), (Screen.height/2 - 60), 400, 70), "", "mainMenuTitle");
            }
        }
    }

    public void Main()
    {
    }
}
