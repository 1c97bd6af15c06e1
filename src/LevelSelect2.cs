/*
 * Shows a backdrop and a right-hand column of eight buttons, Level9 to Level16, each loading the
 * scene of the same name. It mirrors the left column drawn by LevelSelect. A click sets isLoading,
 * so the overlay label is drawn from that pass on.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSelect2 : MonoBehaviour
{
    public GUISkin gSkin;
    public Texture2D backdrop;
    private bool isLoading;


    public LevelSelect2()
    {
        isLoading = false;
    }

    public void OnGUI()
    {
        // If the skin is unset, the log repeats on each OnGUI call and GUI.skin keeps whatever was
        // assigned before.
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
            // Offsets and widths pair up so every right edge lands at Screen.width/2 + 320:
            // 210+110, 220+100 and 190+130 all give 320. This mirrors the left edge at -320 in
            // LevelSelect.
            if (GUI.Button(new Rect(Screen.width/2 + 210, Screen.height - 306, 110f, 40f), "Level9"))
            {
                isLoading = true;
                Application.LoadLevel("Level9");
            }
            // Rows step 38 pixels with a 40-pixel height. At height 720, Level9 sits at y 414 and
            // Level16 at 680, reaching the bottom edge.
            if (GUI.Button(new Rect(Screen.width/2 + 220, Screen.height - 268, 100f, 40f), "Level10"))
            {
                isLoading = true;
                Application.LoadLevel("Level10");
            }
            if (GUI.Button(new Rect(Screen.width/2 + 190, Screen.height - 230, 130f, 40f), "Level11"))
            {
                isLoading = true;
                Application.LoadLevel("Level11");
            }
            if (GUI.Button(new Rect(Screen.width/2 + 210, Screen.height - 192, 110f, 40f), "Level12"))
            {
                isLoading = true;
                Application.LoadLevel("Level12");
            }
            if (GUI.Button(new Rect(Screen.width/2 + 220, Screen.height - 154, 100f, 40f), "Level13"))
            {
                isLoading = true;
                Application.LoadLevel("Level13");
            }
            if (GUI.Button(new Rect(Screen.width/2 + 190, Screen.height - 116, 130f, 40f), "Level14"))
            {
                isLoading = true;
                Application.LoadLevel("Level14");
            }
            if (GUI.Button(new Rect(Screen.width/2 + 220, Screen.height - 78, 100f, 40f), "Level15"))
            {
                isLoading = true;
                Application.LoadLevel("Level15");
            }
            if (GUI.Button(new Rect(Screen.width/2 + 190, Screen.height - 40, 130f, 40f), "Level16"))
            {
                isLoading = true;
                Application.LoadLevel("Level16");
            }
            if (isLoading)
                GUI.Label(new Rect((Screen.width/2 - 110), (Screen.height/2 - 60), 400, 70), "", "mainMenuTitle");
        }
    }

    public void Main()
    {
    }
}
