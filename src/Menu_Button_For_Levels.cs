/*
 * Draws the in-level pause menu, with buttons that load scene 0, reload the current scene, resume
 * or quit, plus a calibration hint. All positions are offsets from the screen size stored in
 * Start.
 */
using UnityEngine;

public class Menu_Button_For_Levels : MonoBehaviour {
	    
	int boxWidth;
	int boxHeigth;
	int w;
	int h;
	public GUISkin mySkin;
    public GUISkin deviceSkin;
	
	void OnGUI () {
		GUI.skin = mySkin;
		boxWidth=140;
		boxHeigth=60;

    
        // Rects are placed relative to the bottom-right corner; on an 800x480 screen this button
        // sits at x 630, y 240.
        if (GUI.Button(new Rect(w - 170, h - 240, boxWidth, boxHeigth), "Main Menu"))
        {
            Application.LoadLevel(0);
        }
       

        if (GUI.Button(new Rect(w - 170, h - 160, boxWidth, boxHeigth), "Reset Game"))
        {
            Application.LoadLevel(Application.loadedLevel);
        }
       

        // Continue hides the ad banner, disables this menu and sets timeScale back to 1, which
        // undoes the freeze applied when the menu was opened.
        if (GUI.Button(new Rect(w - 170, h - 80, boxWidth, boxHeigth), "Continue"))
        {
            AdMobAndroid.hideBanner(true);
          GetComponent<Menu_Button_For_Levels>().enabled = false;
          Time.timeScale = 1;
        }
      
        if (GUI.Button(new Rect(w - 320, h - 80, boxWidth, boxHeigth), "Quit Game"))
        {
            Application.Quit();
        }

            // Changes the skin so that the calibration box is drawn with deviceSkin instead of
            // mySkin.
            GUI.skin = deviceSkin;

       

            GUI.Box(new Rect(30, h - 100, 280, 80), "Device Calibration:\n Please use your device settings\nto calibrate your device\n<settings/display/horizontal calibration>");
        
	}
	
	void Start () {
		w=Screen.width;
		h=Screen.height;
	}
}
