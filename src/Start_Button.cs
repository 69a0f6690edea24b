/*
 * Shows the level start screen: a title with the level number and mode name, plus play,
 * level-select and leaderboard buttons. Play sets menu, and Update then slides the whole GUI group
 * right; once it passes the screen width, this component disables itself and enables
 * SlideMenuLevel. Level select hands over to Level_Selector with time still frozen.
 */
using UnityEngine;

[System.Serializable]
public class Start_Button : MonoBehaviour {
	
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
	public float slidePos;
	public bool menu;
	public string activeID;
	
	void Start () 
	{
			Time.timeScale=0;
			// SlideMenuLevel resets timeScale to 1 every frame while its menu is closed, so it
			// stays off to keep the start screen frozen.
			GetComponent<SlideMenuLevel>().enabled = false;
	}
	
	void Awake ()
	{
   	w = Screen.width;
    h = Screen.height;
    ButtonSize = w / 10;
    if(h <= 640)
    {
    offset = 50;
    }
    else 
    {
    offset = 90;
    }
    // slidePos is the x offset of the whole GUI group, and 0 draws the screen in place.
    slidePos = 0;
	}
	
	
	void OnGUI()
	{
    			
			// Modes 1 and 2 share a skin, and any other value, including an unset key, uses
			// startSkinBold.
			if(PlayerPrefs.GetInt("playMode") == 1)
			{
				GUI.skin = startSkinBoldBlau;
			}
			else if(PlayerPrefs.GetInt("playMode") == 2) 
				GUI.skin = startSkinBoldBlau;
			else
				GUI.skin = startSkinBold;
			GUI.BeginGroup (new Rect (slidePos, 0, w, h)); 
			// For a playMode outside 0 to 3, playModeText keeps whatever value it already holds.
			if(PlayerPrefs.GetInt("playMode") == 2)
			{
			playModeText = "-Pirates-";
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
			menu = true;
    			// Time resumes while the screen is still sliding away.
    			Time.timeScale=1;
       			}
       		if(GUI.Button (new Rect (w - ButtonSize*2.6f, h- ButtonSize*1.3f - offset, ButtonSize, ButtonSize), levelSelector))
			{
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			AdMobAndroid.hideBanner(false);
			GetComponent<Start_Button>().enabled = false;
	        GetComponent<Level_Selector>().enabled = true;
	        Time.timeScale=0;
       			}
       if(GUI.Button (new Rect (w - ButtonSize*3.8f, h- ButtonSize*1.3f - offset, ButtonSize, ButtonSize), googlePlay))
       {
       GetComponent<googlePlayInit>().LoadLeaderboard();
       }
       
   			
	GUI.EndGroup();
	}
	
	void AnimateButtonToPosition ()
	{
	if(slidePos < 0)
		{
		  slidePos = slidePos+Mathf.Abs(4*Time.unscaledDeltaTime*slidePos+5);
		  }
		 else 
		 {
		slidePos = 0;
		}
	} 
	
	void AnimateButtonBackPosition ()
	{
	 if(slidePos < w)
		{
		  // The +1 gets the slide going from 0, where the proportional term alone would add
		  // nothing. Example: 0 becomes 1, and each later frame adds 10*dt times the current
		  // offset.
		  slidePos = slidePos+10*Time.unscaledDeltaTime*slidePos+1;
		  }
		 else
		 {
		 slidePos = w;
		 // The handover happens only after the group has fully left the screen.
		 GetComponent<Start_Button>().enabled = false;
		 GetComponent<SlideMenuLevel>().enabled = true;
		 }
	}
	
	void Update () {
	
	if(menu == true)
	{
	AnimateButtonBackPosition();
	}
	
	}
}
