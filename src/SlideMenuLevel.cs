/*
 * Runs the in-level pause menu. A tab at the right edge sets menu, and a panel then slides in from
 * the right; once it is in place, Time.timeScale is 0. Clearing menu slides the panel back out and
 * resumes time. OnGUI buttons and OnApplicationPause only set the menu flag. Update reads it every
 * frame to pick the animation and banner state.
 */
using UnityEngine;

[System.Serializable]
public class SlideMenuLevel : MonoBehaviour {

	public GUISkin windowSkin;
	public GUISkin slideSkin;
	private int windowWidth;
	private int windowHeight;
	private int w;
	private int h;
	private int slidePos;
	public Texture rate;
	public AudioClip buttonSound;
	private int labelPos;
	public Texture quit;
	public Texture levelSelector;
	public Texture resetLevel;
	public Texture play;
	public Texture googlePlay;
	public bool menu;
	private int offset;
	private int ButtonSize;

void Start () 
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
	
	// slidePos is the panel's left edge. Starting at w keeps it just off-screen.
	slidePos = w;

	windowWidth = (int)(0.7f*w);
	windowHeight = (int)(windowWidth/4.2f*4);
	
	labelPos = (int)(w*0.94f);
	
	menu = false;

  }

void AnimateButtonToPosition ()
	{
	if(slidePos > w-windowWidth)
		{
		  // The step is proportional to slidePos and uses unscaledDeltaTime, so it keeps moving at
		  // timeScale 0. Example: w=1080 and dt=0.016 give a first step of about 86 px left.
		  slidePos = (int)(slidePos-5*Time.unscaledDeltaTime*slidePos);
		  }
		 else 
		 {
		  slidePos = w-windowWidth;
		  Time.timeScale=0;
		 }
	} 
	
	void AnimateButtonBackPosition ()
	{
	 if(slidePos < w)
		{
		  slidePos = (int)(slidePos+5*Time.unscaledDeltaTime*slidePos);
		  }
		 else
		  slidePos = w;
	// This runs every frame while the menu is closed, so time is forced back to 1 even after the
	// panel has left.
	Time.timeScale=1;

	}
	//ui stuff
	void OnGUI ()
	{
	GUI.skin = slideSkin;
	slideSkin.button.overflow.left = (int)(-w*0.045f);
	
	//2nd slider button visible
	if (menu==false && slidePos >= w)
	   {
       if(GUI.Button (new Rect (labelPos, h - ButtonSize*1.6f - offset, ButtonSize*1.3f, ButtonSize*1.3f), ""))
        {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
		menu = true;
		}
		}
	
	//slideout
	GUI.skin = windowSkin;
	GUI.BeginGroup (new Rect (slidePos, h*0.5f, windowWidth, 0.4f*h)); 
    
    //googleHighscore
    if(GUI.Button (new Rect (windowWidth-5*ButtonSize, 0.1f*h + 0.3f*ButtonSize, ButtonSize, ButtonSize), googlePlay))
    {
    GetComponent<AudioSource>().PlayOneShot(buttonSound);
    GetComponent<googlePlayInit>().LoadLeaderboard(); 
    }
    
    //Reset Button
    if(GUI.Button (new Rect (windowWidth-3.8f*ButtonSize, 0.1f*h + 0.3f*ButtonSize, ButtonSize, ButtonSize), resetLevel))
    {
    GetComponent<AudioSource>().PlayOneShot(buttonSound);
	menu = false;
	// Reloading the scene restarts this component with menu false and the panel off-screen.
	Application.LoadLevel (Application.loadedLevel);
    }
    
    //Level Select Button
    if(GUI.Button (new Rect (windowWidth-2.6f*ButtonSize, 0.1f*h + 0.3f*ButtonSize, ButtonSize, ButtonSize), levelSelector))
    {
    GetComponent<AudioSource>().PlayOneShot(buttonSound);
	menu = false;
	// Once disabled, this component's Update stops, so the panel stays wherever it was until it is
	// re-enabled.
	GetComponent<SlideMenuLevel>().enabled = false;
	GetComponent<Level_Selector>().enabled = true;
    }
    
    //Play Button
    if(GUI.Button (new Rect (windowWidth-1.4f*ButtonSize, 0.1f*h, 1.2f*ButtonSize, 1.3f*ButtonSize), play))
    {
    GetComponent<AudioSource>().PlayOneShot(buttonSound);
	menu = false;
    }

		
    GUI.EndGroup ();	

    
    }

void Update ()
	{

    
   if(menu==true)
   {
   // Update makes this banner call every frame, not only when menu changes.
   AdMobAndroid.hideBanner(false); 
	AnimateButtonToPosition();
	}
  else if(menu==false) 
   {
   AdMobAndroid.hideBanner(true); 
    AnimateButtonBackPosition();
	}
    }
    
    void OnApplicationPause (bool pause) 
    {
	if(pause)
	{
	  // Going to the background opens the menu, so the game returns sliding into pause.
	  menu = true;
	}
	}
}
