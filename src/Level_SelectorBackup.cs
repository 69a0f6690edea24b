/*
 * Level-select variant that puts every level in one horizontal row and lets the player drag it
 * sideways once more than seven levels are unlocked. Unlocked levels show the star texture when a
 * per-mode like key exists for that level, and green otherwise. Locked levels are red and only
 * show a message. slidePos links the methods: Start seeds it from the saved level, Update changes
 * it from touches, and OnGUI adds it to every button's x.
 */
using UnityEngine;

[System.Serializable]
public class Level_SelectorBackup : MonoBehaviour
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
	public string[] likeArr;
	
	
	// Use this for initialization
	public virtual void Start ()
	{
		Main();
		levelArr = new string[4];
		likeArr = new string[4];
		likeArr[0] = "like";
		likeArr[1] = "glike";
		likeArr[2] = "blike";
		likeArr[3] = "elike";
		levelArr[0] = "level";
		levelArr[1] = "glevel";
		levelArr[2] = "blevel";
		levelArr[3] = "elevel";
		
		levelButtonSize = (int)(0.095f*w);
		Time.timeScale=0;
		GetComponent<GUIText>().enabled = false;
		level=PlayerPrefs.GetInt(levelArr[PlayerPrefs.GetInt("playMode")]);
	   if(level<8){
			slidePos=0;
		}else{
			// For w=800 and level 10 this is -0.5*(80*10) = -400, so the row starts scrolled left
			// toward the later levels.
			slidePos=(int)(-0.5f*(w/10*level));
		}
		ButtonSize = w/10;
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
			GUI.Box(new Rect(w*0.1f,h*0.43f,0.8f*w,levelButtonSize),"Find the ghost ball - sink the ship - catch the star");
			GUI.Label(new Rect(w*0.103f,h*0.433f,0.8f*w,levelButtonSize),"Find the ghost ball - sink the ship - catch the star");
		}
		
		if(PlayerPrefs.GetInt("playMode") == 1)
			GUI.skin = levelSkinBlue;
		else GUI.skin = levelSkin;
		GUI.Box(new Rect(0,0.21f*h,w,0.2f*h),"<--          -->");
		for(i=1;i<=Application.levelCount-1;i++) {
			{
				// Button i steps by w/8. For w=800 and levelButtonSize 76, level 1 sits at 100 -
				// 80 + 19 = 39, plus slidePos.
				buttonPosX=(int)((w/8)*i-0.1f*w+(levelButtonSize/4) + slidePos);
				buttonPosY=(int)(0.27f*h);
			}
			if(i <= level){
				// The key is the mode's prefix plus the level number, for example "glike3" for
				// level 3 in playMode 1.
				if(PlayerPrefs.HasKey(likeArr[PlayerPrefs.GetInt("playMode")] + i.ToString())){
					ampel=star;
				}
				else ampel=gruen;
			}
			else ampel=rot;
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
			GetComponent<Level_SelectorBackup>().enabled = false;
			GetComponent<SlideMenuLevel>().enabled = true;
			if(Application.platform == RuntimePlatform.Android){
				AdMobAndroid.hideBanner(true);
			}
			Time.timeScale = 1;
		}
		GUI.Label(new Rect(w*0.5f-ButtonSize*1.2f,h-3.5f*ButtonSize,0.5f*w,ButtonSize),GUI.tooltip);
	}
	
	public virtual void Update(){
		if(level>7){
			Touch[] myTouches = Input.touches;
			for(int i=0;i<myTouches.Length;i++) 
			{
				//if any touch is beginning/in progress check the following //
				if(myTouches[i].phase == TouchPhase.Began || myTouches[i].phase == TouchPhase.Moved)
				{
			
					// Both sides of the test below share every term except slidePos, so the test
					// is in effect slidePos > 0. Once the row has been pushed right of its start,
					// only leftward drags (delta x at or below 0) are applied.
					button1PosCheck = (int)((w/10)-0.1f * w+(levelButtonSize/4) + slidePos);
					//catch min position
					if(button1PosCheck > (w/10 - 0.1f * w +(levelButtonSize/4))){
						if(myTouches[i].deltaPosition.x <= 0){
							slidePos = (int)(slidePos + myTouches[i].deltaPosition.x);
						}
					}
					else {
						slidePos = (int)(slidePos + myTouches[i].deltaPosition.x);
					}
				
				}
			}
		}else{
			// With seven or fewer levels unlocked, the row is pinned at its start every frame and
			// touches are ignored.
			slidePos=0;
		}
	}
	
	public virtual void Main(){
		w = Screen.width;
		h = Screen.height;
	}
}
