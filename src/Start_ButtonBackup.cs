/*
 * Shows a level start screen that freezes time and displays the title, level number and mode name;
 * in mode 2 it also adds a box of goals. Play resumes time and hands control straight to
 * SlideMenuLevel without a slide animation. Level select hands over to Level_Selector with time
 * frozen. The leaderboard button plays the button sound.
 */
using UnityEngine;

[System.Serializable]
public class Start_ButtonBackup : MonoBehaviour {
	
	private int w;
	private int h;
	public GUIStyle boxStyle;

	
	public AudioClip buttonSound;
	
	public GUISkin buttonSkin;
	
	public Texture play;
	public Texture levelSelector;
	public Texture googlePlay;
	
	private int ButtonSize;
	private int offset;
	public GUISkin startSkinBold;
	public GUISkin startSkinBoldBlau;
	public GUISkin piratesSkin;
	public GUISkin piratesSkin2;
	private GameObject deckelGr;
	public string playModeText;
	
	void Start () 
	{
			Time.timeScale=0;
			// Keeps SlideMenuLevel from resetting timeScale to 1 while the start screen is shown.
			GetComponent<SlideMenuLevel>().enabled = false;
	}
	
	void Awake ()
	{
   	w = Screen.width;
    h = Screen.height;
    ButtonSize = w / 10;
    // Screens taller than 640 px raise the buttons 90 px from the bottom instead of 50.
    if(h <= 640)
    {
    offset = 50;
    }
    else 
    {
    offset = 90;
    }
	}
	
	
	void OnGUI()
	{
    			
			// Modes 1 and 2 share the blue skin, and every other value falls back to
			// startSkinBold.
			if(PlayerPrefs.GetInt("playMode") == 1)
			{
				GUI.skin = startSkinBoldBlau;
			}
			else if(PlayerPrefs.GetInt("playMode") == 2) 
				GUI.skin = startSkinBoldBlau;
			else
				GUI.skin = startSkinBold;
			
			if(PlayerPrefs.GetInt("playMode") == 2)
			{
			playModeText = "-Pirates-";
			GUI.Box(new Rect (w/2-0.3f*w,0.6f*h,0.45f*w,0.35f*h), "1. Find the hidden ghostball\n2. Sink the pirates ship\n3.Catch the golden Star", boxStyle);
			}
			else if(PlayerPrefs.GetInt("playMode") == 0)
			{
			playModeText = "-Classic-";
			}
			else if(PlayerPrefs.GetInt("playMode") == 1)
			{
			playModeText = "-Butterfly-";
			}
			else if(PlayerPrefs.GetInt("playMode") == 3)
			{
			playModeText = "-Easy-";
			}
			
			GUI.Label (new Rect (w/2-0.3f*w, 0.1f*h, 0.6f*w, 0.45f*h), "Shake 'n' Roll\nLabyrinth\n" + "- Level "+Application.loadedLevel+" -\n"+playModeText);
	    GUI.skin = buttonSkin;
 	if(GUI.Button (new Rect (w - ButtonSize*1.4f, h- ButtonSize*1.6f - offset, ButtonSize*1.3f, ButtonSize*1.3f), play))
			{
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			AdMobAndroid.hideBanner(true);
			// Enabling SlideMenuLevel with its menu closed also keeps timeScale at 1 from its next
			// Update.
			GetComponent<Start_ButtonBackup>().enabled = false;
			GetComponent<SlideMenuLevel>().enabled = true;
    			Time.timeScale=1;
       			}
       		if(GUI.Button (new Rect (w - ButtonSize*2.6f, h- ButtonSize*1.3f - offset, ButtonSize, ButtonSize), levelSelector))
			{
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			AdMobAndroid.hideBanner(false);
			GetComponent<Start_ButtonBackup>().enabled = false;
	        GetComponent<Level_Selector>().enabled = true;
	        // Time stays frozen while the level selector is open.
	        Time.timeScale=0;
       			}
       if(GUI.Button (new Rect (w - ButtonSize*3.8f, h- ButtonSize*1.3f - offset, ButtonSize, ButtonSize), googlePlay))
       {
       GetComponent<AudioSource>().PlayOneShot(buttonSound);
       }
	}
}
