using UnityEngine;

/// <summary>
/// Calibration-mode overlay; while enabled it draws a return button, a quit button and a hint box,
/// and swapping back to Main_Menu is how it leaves this mode.
/// </summary>
public class Menu_Button : MonoBehaviour 
{		
		int boxWidth;
		int boxHeigth;
		Vector2 posTreffer;
		float y;
		float setVolume;
		int w,h;
		public GUISkin mySkin;
		public GUISkin deviceSkin;
    void Start()
	{
		w = Screen.width;
		h = Screen.height;
		boxWidth = 140;
		boxHeigth = 60;
	}
	
    void OnGUI()
	{
	GUI.skin = mySkin;
			#region Menubuttons
		//this backmenue button is only active in Play Calibration mode
		//sets this modescript to false and reneables the Menu Script
		if(GUI.Button(new Rect(w-160, h-160, boxWidth, boxHeigth), "Main Menu"))
		{
			GetComponent<Main_Menu>().enabled = true;
			GetComponent<Menu_Button>().enabled = false;
			// Restores normal time in case the calibration mode was entered with time paused.
			Time.timeScale=1;
		}
		
		//quits the game
		if (GUI.Button(new Rect(w-160, h-80, boxWidth, boxHeigth), "Quit Game"))
		 {
         	Application.Quit();
    	}
			#endregion	
		// The hint box uses its own skin, so the menu skin must be set before the buttons above.
		GUI.skin = deviceSkin;
		GUI.Box(new Rect (30,h-100,280,80),"Device Calibration:\n Please use your device settings\nto calibrate your device\n<settings/display/horizontal calibration>");
			
		
	}
}
