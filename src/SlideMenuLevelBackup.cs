/*
 * A pause menu drawn as a GUI.Window titled "Dashboard". It has reset, level-select and resume
 * buttons, a volume slider saved to PlayerPrefs and applied to AudioListener, and social buttons
 * chosen by the "FBLog" preference. Awake sizes everything from the screen and restores the saved
 * volume, defaulting to 0.5. Update slides the window in while menu is set, then pauses time, and
 * slides it out otherwise. OnApplicationPause snaps it open.
 */
using UnityEngine;

[System.Serializable]
public class SlideMenuLevelBackup : MonoBehaviour {

	public GUISkin windowSkin;
	public GUISkin slideSkin;
	public GUISkin socialSkin;
	private Rect windowRect;
	private Rect windowRectOptions;
	private int windowWidth;
	private int windowHeight;
	private int w;
	private int h;
	private int slidePos;
	private int slidePosOptions;
	private int buttonHeight;
	private float volume;
	private bool options;
	private bool menu;
	public Texture rate;
	private GameObject fps;
	public AudioClip buttonSound;
	private int labelPos;
	public Texture quit;
	public Texture levelSelector;
	public Texture resetLevel;
	public Texture play;
	public Texture FB;
	public Texture FBFriend;
	public Texture FBFeed;
	public Texture Google;
	private int offset;
	private int ButtonSize;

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
	
	slidePos = w;

	windowWidth = (int)(0.4f*w);
	windowHeight = (int)(windowWidth/4.2f*4);
	
	labelPos = (int)(w*0.94f);
	
	// Example: w=1280 gives windowWidth 512 and buttonHeight 121, which sizes every button and the
	// slider thumb.
	buttonHeight = (int)(windowWidth/4.2f);
	
	slidePosOptions = 0 - windowHeight;

  
  fps = GameObject.Find("GUI Text_FPS");
  
  if(PlayerPrefs.HasKey("volume"))
  {
   volume =  PlayerPrefs.GetFloat("volume");
  }
  else 
  {
   volume = 0.5f;
   }
  }
  
  void AnimateButtonToPosition ()
	{
	if(slidePos > w-windowWidth*1.2f)
		{
		  // slidePos is an int, so Floor(slidePos*100)/100 equals slidePos. The step is
		  // 5*dt*(1.7-slidePos), which is negative, so the window moves left. Example: slidePos
		  // 1280 and dt 0.02 give 1152. It stops at w-1.2*windowWidth, which is 665 for w=1280.
		  slidePos = (int)(slidePos+5*Time.deltaTime*(1.7f-(Mathf.Floor(slidePos*100)/100)));
		  }
		 else 
		 {
		  slidePos = (int)(w-windowWidth*1.2f);
		  Time.timeScale=0;
		 }
	} 
	
	void AnimateButtonBackPosition ()
	{
		// Time is resumed first because this step scales with Time.deltaTime, which reads 0 while
		// timeScale is 0.
		Time.timeScale=1;
	 if(slidePos < w)
		{
		  // Mathf.Abs(slidePos*100/25) is 4*slidePos, so each frame adds 20*dt*slidePos until
		  // slidePos passes w.
		  slidePos = (int)(slidePos+5*Time.deltaTime*Mathf.Abs(Mathf.Floor(slidePos*100)/25));
		  }
		 else
		  {
		  slidePos = w;
		  menu = false;
		  }

}
	
	//ui stuff
	void OnGUI ()
	{
	GUI.skin = slideSkin;
	slideSkin.button.overflow.left = (int)(-w*0.045f);
	
	//2nd slider button visible
	if (menu==false)
	   {
       if(GUI.Button (new Rect (labelPos, h - ButtonSize*1.6f - offset, ButtonSize*1.3f, buttonHeight*1.3f), ""))
        {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
		menu = true;
		}
		}
	
	//slideout
	GUI.skin = windowSkin;
    windowRect 	= new Rect (slidePos, h*0.05f, 0.45f*w, 0.9f*h);
	// DoMyWindow draws the window's contents, and its rectangles are relative to the window's
	// top-left corner.
	GUI.Window (0, windowRect, DoMyWindow, "Dashboard");
	}
    
    void DoMyWindow (int windowID) 
    {
      
    // resetButton
    if(GUI.Button (new Rect (0.25f*buttonHeight, 0.9f*h - 1.25f*buttonHeight, buttonHeight, buttonHeight), resetLevel))
    {
    GetComponent<AudioSource>().PlayOneShot(buttonSound);

	Application.LoadLevel (Application.loadedLevel);
	
    }
    
    //Level Select Button
    
    if(GUI.Button (new Rect (1.5f*buttonHeight, 0.9f*h - 1.25f*buttonHeight, buttonHeight, buttonHeight), levelSelector))
    {
    	GetComponent<AudioSource>().PlayOneShot(buttonSound);
	menu = false;
	// Snapping to w hides the window at once, because disabling this component stops Update from
	// sliding it out.
	slidePos = w;
	GetComponent<SlideMenuLevelBackup>().enabled = false;
	GetComponent<Level_Selector>().enabled = true;
    }
    
    //Play Button
    
    if(GUI.Button (new Rect (0.425f*w - 1.4f*buttonHeight, 0.9f*h - 1.65f*buttonHeight, 1.4f*buttonHeight, 1.4f*buttonHeight), play))
    {
    GetComponent<AudioSource>().PlayOneShot(buttonSound);
	menu = false;
	options = false;
	slidePosOptions = 0-windowHeight;
    }

			windowSkin.horizontalSliderThumb.fixedHeight = 1.2f*buttonHeight;
			windowSkin.horizontalSliderThumb.fixedWidth = 1.2f*buttonHeight;
			windowSkin.horizontalSlider.padding.top=(int)(-0.6f*buttonHeight+5);
			volume = GUI.HorizontalSlider (new Rect (0.1f*windowWidth, 0.45f*h, 0.9f*windowWidth, 10), volume, 0.0f, 1.0f);
            // Saving on every draw lets Awake restore the last slider value on the next load.
            PlayerPrefs.SetFloat("volume", volume);
            AudioListener.volume = volume;
            
            GUI.skin = socialSkin;
            if(PlayerPrefs.GetInt("FBLog") == 0)
            {
			if(GUI.Button (new Rect (0.25f*buttonHeight, 0.1f*h, buttonHeight, buttonHeight), FB))
    		{
    		}
    		}
    		else 
    		{
    		if(GUI.Button (new Rect (0.25f*buttonHeight, 0.1f*h, buttonHeight, buttonHeight), FBFriend))
    		{
    		}
    		if(GUI.Button (new Rect (1.5f*buttonHeight, 0.1f*h, buttonHeight, buttonHeight), FBFeed))
    		{
    		}
    		}
    		if(GUI.Button (new Rect (0.425f*w - 1*buttonHeight, 0.1f*h, buttonHeight, buttonHeight), Google))
    		{
    		}
		}		
    
    void Update ()
	{

   // Once the window is fully off-screen, Update leaves the banner and timeScale alone.
   if(menu==true)
   {
   AdMobAndroid.hideBanner(false); 
	AnimateButtonToPosition();
	}
  else if(menu==false && slidePos < w) 
   {
   AnimateButtonBackPosition(); 
   AdMobAndroid.hideBanner(true);
	}
	}
		
		void OnApplicationPause (bool pause) 
		{
		if(pause == true)
		{
		// A pause skips the animation: the window jumps to its open position and time freezes
		// immediately.
		Time.timeScale = 0;
		slidePos = (int)(w-windowWidth*1.2f);
		menu = true;
		}
		}
}
