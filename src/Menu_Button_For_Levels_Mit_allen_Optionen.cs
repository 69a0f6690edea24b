/*
 * Draws a full options overlay with a volume slider, a sound-off button, navigation buttons and
 * locomotion buttons, and stores the choices in PlayerPrefs. Start reads the screen size, then
 * restores the saved volume or saves a default of 0.5, hides the GUIText and Main_Menu, and sets
 * timeScale to 0. OnGUI then writes the volume on every GUI event. The locomotion buttons only
 * store a float under "locomotion".
 */
using UnityEngine;

public class Menu_Button_For_Levels_Mit_allen_Optionen : MonoBehaviour {
	
	int boxWidth;
	int boxHeigth;
	int w;
	int h;
    AudioListener sound;
    float volume;

	public GUISkin mySkin;
	
    void Start()
    {
        // Main fills w and h, which every rect in OnGUI depends on.
        Main();
        if (PlayerPrefs.HasKey("volume"))
        {
            AudioListener.volume= PlayerPrefs.GetFloat("volume");
             
        }
        else
        {
            // When no key is saved, the volume defaults to 0.5 and is stored, so later starts take
            // the first branch.
            AudioListener.volume = 0.5f;
            PlayerPrefs.SetFloat("volume", AudioListener.volume);
        }

            GetComponent<GUIText>().enabled = false;
            GetComponent<Main_Menu>().enabled = false;
            Time.timeScale = 0;
        
    }
     
    void Update()
    {
    }

	void OnGUI () {
		GUI.skin = mySkin;
		boxWidth=140;
		boxHeigth=60;
        
        
		
		// The slider area starts at 10% of the width and 15% of the height and is 70% of the
		// height tall; on an 800x480 screen that is x 80, y 72 and height 336.
		GUILayout.BeginArea(new Rect(w*0.1f,h*0.15f,100,h*0.7f));
        GUILayout.Label("Volume\nControl");
		
		GUILayout.Label("1");
		
		// The slider runs from 0 to 1, and the labels 1 and 0 drawn around it mark its two ends.
		AudioListener.volume = GUILayout.VerticalSlider(AudioListener.volume, 0, 1);
		
		// This is written on every OnGUI call, so the stored volume always matches the current
		// slider value.
		PlayerPrefs.SetFloat("volume",AudioListener.volume);
		
		
		GUILayout.Label("0");
        GUILayout.EndArea();

       
        

        if (GUI.Button(new Rect(150, h - 80, boxWidth, boxHeigth), "Sound off"))
        {
            AudioListener.volume = 0;
            PlayerPrefs.SetFloat("volume", 0);
        }

        if (GUI.Button(new Rect(w - 160, h - 240, boxWidth, boxHeigth), "Main Menu"))
        {
            Application.LoadLevel(0);
             
        }

        if (GUI.Button(new Rect(w - 160, h - 160, boxWidth, boxHeigth), "Reset Game"))
        {
            Application.LoadLevel(Application.loadedLevel);
        }

        // Go back closes this overlay and hands control to Main_Menu without changing timeScale.
        if (GUI.Button(new Rect(w - 160, h - 80, boxWidth, boxHeigth), "Go back"))
        {
             
        GetComponent<Menu_Button_For_Levels_Mit_allen_Optionen>().enabled = false;
        GetComponent<Main_Menu>().enabled = true;
        }

        if (GUI.Button(new Rect(w - 320, h - 80, boxWidth, boxHeigth), "Quit Game"))
        {
            Application.Quit();
        }


        // Here x is w - 0.7w - 20, which is 0.3w - 20; on an 800-wide screen the box spans x 220
        // to 780.
        GUI.Box(new Rect(w - .7f*w-20, 20, w * .7f, 130), "Device Calibration:\n Please use your device settings\nto calibrate your device\n<settings/display/horizontal calibration>");
                
          
        GUI.Box(new Rect(w - .7f*w-20, 180, w *.5f, 220), "Do the locomotion\n(Reset required)");



        if (GUI.Button(new Rect(w - 500, 240, boxWidth, boxHeigth), "Real Loco\n(default)"))
        {
            // The three buttons store 0.1, 0.5 and 1 for Real Loco, half loco and Relax.
            PlayerPrefs.SetFloat("locomotion",.1f);
        }

        if (GUI.Button(new Rect(w - 340, 240, boxWidth, boxHeigth), "half loco"))
        {
            PlayerPrefs.SetFloat("locomotion", .5f);
        }

        if (GUI.Button(new Rect(w - 420, 320, boxWidth, boxHeigth), "Relax"))
        {

            PlayerPrefs.SetFloat("locomotion", 1);
        }
	}
	
	void Main () {
            w = Screen.width;
            h = Screen.height;
	}
	
	    
}
