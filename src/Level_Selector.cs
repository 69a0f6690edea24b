/*
 * Level-select screen that draws one button per scene after index 0 and loads the chosen scene. A
 * button is green when its scene index is at or below the progress saved for the current playMode,
 * and red otherwise. Awake and Start freeze time. The play button restores timeScale 1 and swaps
 * this component for SlideMenuLevel.
 */
using UnityEngine;

[System.Serializable]
public class Level_Selector : MonoBehaviour
{
	public AudioClip buttonSound;
	public Texture gruen;
	public Texture rot;
	public Texture star;
	public Texture home;
	public Texture quit;
	public Texture reset;
	public Texture play;
	private Texture ampel;
	private int w;
	private int h;
	private int i;
	private int level;
	public int levelButtonSize;
	public int ButtonSize;
	public int offset;
	public int buttonPosX;
	public int buttonPosY;
	public GUISkin levelSkin;
	public GUISkin levelSkinSmall;
	public GUISkin levelSkinBlue;
	public GUISkin levelSkinBlueSmall;
	public GUISkin buttonSkin;
	public GUISkin buttonSkinSmall;
	public GUISkin piratSkin;
	private float loading;
	private int slidePos;
	public int button1PosCheck;
	
	public string[] levelArr;
	
	
	// Use this for initialization
	public virtual void Start ()
	{
		Main();
		levelArr = new string[4];
		levelArr[0] = "level";
		levelArr[1] = "glevel";
		levelArr[2] = "blevel";
		levelArr[3] = "elevel";
		levelButtonSize = w/10;
		Time.timeScale=0;
		GetComponent<GUIText>().enabled = false;
		// playMode 0 to 3 picks which saved key holds the highest unlocked level, so each mode
		// keeps its own progress.
		level=PlayerPrefs.GetInt(levelArr[PlayerPrefs.GetInt("playMode")]);
	   if(level<8){
			slidePos=0;
		}else{
			slidePos=(int)(-0.5f*(w/10*level));
		}
		ButtonSize = w/10;
		// Screens up to 640 pixels high lift the corner buttons 50 pixels off the bottom, and
		// taller screens lift them 90.
		if(h <= 640){
			offset = 50;
		}else{
			offset = 90;
		}
	}
	
		public virtual void Awake(){
		Time.timeScale=0;
	}
	
	public virtual void OnGUI ()
	{
		if(PlayerPrefs.GetInt("playMode") == 2){
			GUI.skin = piratSkin;
			GUI.Box(new Rect(w*0.1f,h*0.8f,0.8f*w,levelButtonSize),"Find the ghost ball - sink the ship - catch the star");
			GUI.Label(new Rect(w*0.103f,h*0.803f,0.8f*w,levelButtonSize),"Find the ghost ball - sink the ship - catch the star");
		}
		
		if(PlayerPrefs.GetInt("playMode") == 1)
			GUI.skin = levelSkinBlue;
		else GUI.skin = levelSkin;
		GUI.Box(new Rect(0,0.21f*h,w,0.2f*h),"<--          -->");
		// Scene 0 is the one the home button loads, so buttons run from 1 to levelCount-1, eight
		// per row.
		for(i=1;i<=Application.levelCount-1;i++) {
			if(i<9){
				// Example with w=800 and levelButtonSize 80: level 1 sits at 800/9 - 50 + 20 = 88
				// - 50 + 20 = 58, and level 8 at 704 - 50 + 20 = 674. The second row is 96 pixels
				// lower.
				buttonPosX=w/9*i-w/16+levelButtonSize/4;
				buttonPosY=(int)(0.05f*h);
				
			}else if(i >= 9 && i<17){
					buttonPosX=w/9*(i-8)-w/16+levelButtonSize/4;
					buttonPosY=(int)(0.05f*h + levelButtonSize*1.2f);
				
			}else if(i >= 17){
					buttonPosX=w/9*(i-16)-w/16+levelButtonSize/4;
					buttonPosY=(int)(0.05f*h + levelButtonSize*2.4f);
			}
			
			if(i <= level) ampel=gruen;
			else ampel=rot;
			// The current skin's button backgrounds are overwritten before each button is drawn.
			// The cast requires these textures to be Texture2D.
			GUI.skin.button.normal.background =(Texture2D) ampel;
			GUI.skin.button.active.background =(Texture2D) ampel;
			GUI.skin.button.hover.background =(Texture2D) ampel;
				if(GUI.Button(new Rect(buttonPosX,buttonPosY,levelButtonSize,levelButtonSize),i.ToString())){
					audio.PlayOneShot(buttonSound);
					if(ampel==rot){
						GetComponent<GUIText>().enabled = true;
						guiText.material.color = Color.black;
						guiText.text="Access denied!";
					}else{
						GetComponent<GUIText>().enabled = true;
						guiText.material.color = Color.black;
						guiText.text="loading ...";
						Application.LoadLevel(i);
					}
				}
		}
		GUI.skin = buttonSkin;

		if(GUI.Button(new Rect(w-ButtonSize*2.6f,h-ButtonSize*1.3f-offset,ButtonSize*1,ButtonSize*1),home)){
			audio.PlayOneShot(buttonSound);
			Application.LoadLevel(0);
		}
		if(GUI.Button(new Rect(w-ButtonSize*1.4f,h-ButtonSize*1.6f-offset,ButtonSize*1.3f,ButtonSize*1.3f),play)){
			audio.PlayOneShot(buttonSound);
			GetComponent<Level_Selector>().enabled = false;
			GetComponent<SlideMenuLevel>().enabled = true;
			if(Application.platform == RuntimePlatform.Android){
				AdMobAndroid.hideBanner(true);
			}
			Time.timeScale = 1;
		}
	}

	public virtual void Main(){
		w = Screen.width;
		h = Screen.height;
	}
}
