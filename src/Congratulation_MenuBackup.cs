/*
 * Slides a three-button panel with home, replay and next in from the right edge to about half the
 * screen width, and back out after a press; once it is fully off-screen, the pressed button's flag
 * picks the level to load. Sizes come from a window width of 40% of the screen, and the slide uses
 * scaled Time.deltaTime.
 */
using UnityEngine;
using System;

[Serializable]
public class Congratulation_MenuBackup : MonoBehaviour { 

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
    
    private int offset;
    
    public bool menu;
    private int slidePos;
    
    private int windowHeight, windowWidth;
    private int  buttonHeight;
    

    public GUIStyle groupStyle;

    public bool nextBut;
    public bool replayBut;
    public bool homeBut;
    
   

	public void Start (){

        w = Screen.width;
        h = Screen.height;

        ButtonSize = w/10;
        
        if(h <= 640){
            offset = 50;
        }
        else{
            offset = 90;
        }

        slidePos=w;
		// With w = 1000: windowWidth is 400, buttonHeight is (int)95.2 = 95 and windowHeight is
		// (int)380.9 = 380.
		windowWidth = (int)(0.4f* w);
        windowHeight = (int)(windowWidth/4.2f*4);
    
        buttonHeight = (int)(windowWidth/4.2f);

		menu=true;

	}
    public void OnGUI() {
        
        
        GUI.skin=buttonSkin;
        
        // The group starts halfway down the screen and is 0.45w wide; the next button's right edge
        // sits at 0.425w inside it.
        GUI.BeginGroup(new Rect(slidePos,h*0.5f,0.45f*w,0.4f*h),groupStyle);

        if(GUI.Button(new Rect(0.25f*buttonHeight,0.1f*h,buttonHeight, buttonHeight),home)) {
            menu=false;
            audio.PlayOneShot(buttonSound);
            homeBut=true;
            }
       
        if(GUI.Button(new Rect(1.5f*buttonHeight,0.1f*h,buttonHeight, buttonHeight),replay))  {
            menu=false;
            audio.PlayOneShot(buttonSound);
            replayBut=true;
        }
        
        if(GUI.Button(new Rect(0.425f*w-1.4f*buttonHeight,0.1f*h,1.4f*buttonHeight, 1.4f*buttonHeight),next))  {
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
        // The panel stops where its left edge is 1.2 window widths from the right, which is 0.52w;
        // for w = 1000 that is 520, and an overshoot is clamped there.
        if (slidePos>w-windowWidth*1.2f){
            slidePos=(int)(slidePos-(5*Time.deltaTime*slidePos));
        }
        else {
            slidePos=(int)(w-windowWidth*1.2f);
        
        }
    } 
    
    public void AnimateButtonBackPosition(){
        // Restores normal time on every slide-out frame; the step uses Time.deltaTime, which stays
        // 0 while timeScale is 0.
        Time.timeScale = 1;
        if (slidePos<w){
            slidePos=(int)(slidePos+(5*Time.deltaTime*slidePos));
        }
        else {
            slidePos=w;
            menu=false;
        }
    }



}
