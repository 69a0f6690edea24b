/*
 * Runs the end-of-level screen. Start pauses the game, sizes the buttons from the screen and parks
 * the panel one screen width to the right. OnGUI draws the level and mode title, score texts read
 * from Global_Control and a button row, all shifted by slidePos. While menu is true, Update slides
 * the panel in; home, replay or next clear menu, so it slides back out, and once slidePos reaches
 * the screen width the flag that was set picks the level to load. The Google Play button opens the
 * leaderboard through googlePlayInit.
 */
using UnityEngine;
using System;

[Serializable]
public class Congratulation_Menu : MonoBehaviour { 
    public GUISkin congratsSkin;
    public GUISkin buttonSkin;
    public GUISkin likeSkin;
    public GUISkin whiteBoxSkin;
    
    private int w, h;

    public Texture like, likeNo;

    public Texture star;

    private Texture likeLabel;
    
    public int ButtonSize;

    public AudioClip buttonSound;

    
    public Texture home;
    public Texture levelSelector;
    public Texture quit;
    public Texture replay;
    public Texture next;
    public Texture googlePlay;
    
    private int offset;
    
    public bool menu;
    public int slidePos;
    

    public GUIStyle groupStyle;
    public GUIStyle highScoreStyle;
    public GUIStyle boxStyle;

    public bool nextBut;
    public bool replayBut;
    public bool homeBut;

    //GooglePlaygames
    public string activeID;
    
   
    public void Awake(){
    }

	public void Start ()  {

        w = Screen.width;
        h = Screen.height;

        // Buttons are a tenth of the screen width, e.g. 108 px on a 1080 px wide screen.
        ButtonSize = w/10;
        
        // The gap kept below the button row is 50 px on screens up to 640 px high and 90 px above
        // that.
        if(h <= 640){
            offset = 50;
        }
        else{
            offset = 90;
        }

        slidePos=w;
        menu=true;
       
        GetComponent<googlePlayInit>().GetLeaderboardID();
        activeID = GetComponent<googlePlayInit>().activeID;
        
        Time.timeScale = 0;

	}
    public void OnGUI() {
        String bonus = GetComponent<Global_Control>().bonusTxt;
        float score = GetComponent<Global_Control>().timeOld;
        String scoreString = GetComponent<Global_Control>().scoreString;
        String highScore = GetComponent<Global_Control>().highscoreString;
        float highScoreFloat = GetComponent<Global_Control>().timeToStore;
        

        GUI.BeginGroup(new Rect(slidePos,0,w,h));

        String mode = null;
        // playMode 0 to 3 maps to a mode name; any other value leaves mode null, which the
        // concatenation below prints as nothing.
        if(PlayerPrefs.GetInt("playMode") == 2) mode = "- Pirates -";
        else if(PlayerPrefs.GetInt("playMode") == 0) mode = "- Classic -";
        else if(PlayerPrefs.GetInt("playMode") == 1) mode = "- Butterfly -";
        else if(PlayerPrefs.GetInt("playMode") == 3) mode = "- Easy -";
        
        GUI.Label(new Rect(0.1f*w, 0.025f*h , 0.8f*w, 0.1f*h), "- Level " + Application.loadedLevel + " " + mode, boxStyle);

        GUI.skin = congratsSkin;
        // The high-score box shows when the stored value timeToStore is below timeOld; otherwise
        // both the current and best scores are shown.
        if(highScoreFloat < score){
            GUI.Box(new Rect(0.05f*w, 0.15f*h , 0.9f*w, 0.25f*h), "Your personal high score!" + bonus + "\n" +scoreString);
            GUI.Label(new Rect(0.1f*w, 0.1f*h , 0.8f*w, 0.1f*h), "Fantastic!");
        }
        else{
            GUI.Box(new Rect(0.05f*w, 0.15f*h , 0.9f*w, 0.25f*h), "Your score" + bonus + "\n" + scoreString);
            GUI.Box(new Rect(0.05f*w, 0.4f*h , 0.9f*w, 0.25f*h), "Your best score\n" + highScore, highScoreStyle);
            GUI.Label(new Rect(0.1f*w, 0.1f*h , 0.8f*w, 0.1f*h), "--! Well done !--");
        }
        GUI.EndGroup();
        
        GUI.skin=buttonSkin;
        
        GUI.BeginGroup(new Rect(slidePos,0,w,h),groupStyle);

        if(GUI.Button(new Rect(w-ButtonSize*5,h-ButtonSize*1.3f-offset,ButtonSize, ButtonSize),googlePlay)) {
            audio.PlayOneShot(buttonSound);
            GetComponent<googlePlayInit>().LoadLeaderboard();
        }

        if(GUI.Button(new Rect(w-3.8f*ButtonSize,h-ButtonSize*1.3f-offset,ButtonSize, ButtonSize),home)) {
            menu=false;
            audio.PlayOneShot(buttonSound);
            homeBut=true;
            }
       
        if(GUI.Button(new Rect(w-2.6f*ButtonSize,h-ButtonSize*1.3f-offset,ButtonSize, ButtonSize),replay))  {
            menu=false;
            audio.PlayOneShot(buttonSound);
            replayBut=true;
        }
        
        // The next button is 1.3 buttons tall and starts 0.3 buttons higher, so its bottom edge
        // lines up with the other buttons at h - 0.3*ButtonSize - offset.
        if(GUI.Button(new Rect(w-1.4f*ButtonSize,h-ButtonSize*1.6f-offset,1.3f*ButtonSize, 1.3f*ButtonSize),next))  {
            menu=false;
            audio.PlayOneShot(buttonSound);
            nextBut=true;
            }
            
        GUI.EndGroup();
	} 
    
	public void Update (){

		if(menu){
            AdMobAndroid.hideBanner(false);
            AnimateButtonToPosition();
        }
		else if(!menu && slidePos<w){
            AdMobAndroid.hideBanner(true);
            AnimateButtonBackPosition();
			}
		
		
		
		if(slidePos>=w){ 
            if(nextBut) {
                // Next loads the following build index, replay reloads the current one and home
                // loads index 0.
                Application.LoadLevel(Application.loadedLevel +1);
                }
            if(replayBut){
                Application.LoadLevel(Application.loadedLevel);
                }
            if(homeBut){
                Application.LoadLevel(0);
                }
			}	
    } 

    
    
    public void AnimateButtonToPosition(){
        if (slidePos>=0){
            // Removes 10*dt of the remaining distance each frame, using unscaled time because
            // Start set timeScale to 0: with w = 1080 and dt = 0.016, slidePos goes 1080, 907, 761
            // and on down to 0.
            slidePos=(int)(slidePos-(10*Time.unscaledDeltaTime*slidePos));
        }
        else {
            // Only reached when a frame longer than 0.1 s overshoots below zero.
            slidePos=0;
        
        }
        
    } 
    
    public void AnimateButtonBackPosition(){
        if (slidePos<w){
            // The extra 1 keeps the slide moving when slidePos is 0, where the proportional step
            // alone would be 0: from 0 it goes to 1, then 2, and grows faster each frame.
            slidePos=(int)(slidePos+(10*Time.unscaledDeltaTime*slidePos+1));
        }
        else {
            slidePos=w;
            menu=false;
        }
    }
}
