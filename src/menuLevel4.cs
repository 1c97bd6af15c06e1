/*
 * Each GUI pass draws a backdrop and two buttons. "Menu" loads the menu scene, and "Restart"
 * reloads "Level4". Either button sets a flag that adds a loading label.
 */
using UnityEngine;

[System.Serializable]
public class menuLevel4 : MonoBehaviour {  

	public GUISkin gSkin;
	public Texture2D backdrop;
	
	private bool isLoading = false;

	public void OnGUI () {
		if (gSkin) {
			GUI.skin = gSkin;
		}
		else {
			Debug.Log ("StartMenuGUI : GUI Skin object missing!");
		}
		
		GUIStyle guiStyle = new GUIStyle();
	    guiStyle.normal.background = backdrop;
	    
	    // The backdrop is twice the screen height wide. At 1920x1080 it is 2160 wide and starts at
	    // x = 0.75 * (1920 - 2160) = -180.
	    GUI.Label(new Rect(((Screen.width-(Screen.height*2))*0.75f),0,Screen.height*2,Screen.height), "", guiStyle);

		if (GUI.Button (new Rect (Screen.width/2 - 320, Screen.height - 78, 80, 40), "Menu")) {
			isLoading = true;
			Application.LoadLevel ("Menu");
		}

		if (GUI.Button (new Rect (Screen.width/2 - 320, Screen.height - 40, 100, 40), "Restart")) {
			isLoading = true;
			Application.LoadLevel ("Level4");
		}

		if (isLoading)
			GUI.Label (new Rect (Screen.width/2 - 110, Screen.height/2 - 60, 400, 70), "", "mainMenuTitle");
		}
}
