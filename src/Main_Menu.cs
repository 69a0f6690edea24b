/*
 * Start screen split into four invisible buttons. Each one sets a playMode, makes sure that mode
 * has a saved progress value, and then loads its scene through LoadLevel. Start builds the key
 * table that LoadLevel and the buttons index by playMode, so they depend on Start having run.
 * Awake hides the GUIText, which a pressed button turns back on.
 */
using UnityEngine;

[System.Serializable]
public class Main_Menu : MonoBehaviour
{
	public AudioClip buttonSound;
	
	private GameObject levelBGStart;
	private int w;
	private int h;
	public GUISkin buttonSkin;
	private float loading;
	private int i;
	private int level;
	
	public string[] levelArr;
	
	
	// Use this for initialization
	public virtual void Start ()
	{
		w = Screen.width;
		h = Screen.height;
		levelBGStart=GameObject.Find("bgTextureStart");
		
		levelArr = new string[4];
		levelArr[0] = "level";
		levelArr[1] = "glevel";
		levelArr[2] = "blevel";
		levelArr[3] = "elevel";
	}
	
	public virtual void Awake(){
		GetComponent<GUIText>().enabled = false;
	}
	
	public virtual void LoadLevel(){
		audio.PlayOneShot(buttonSound);
		GetComponent<startAdmob>().enabled = false;
		AdMobAndroid.hideBanner(false);
		// The saved progress is a scene index. With 20 scenes, a stored 25 loads scene 19, the
		// last one.
		level=PlayerPrefs.GetInt(levelArr[PlayerPrefs.GetInt("playMode")]);
		if(level>=Application.levelCount){
			Application.LoadLevel(Application.levelCount -1);
		}else{
			Application.LoadLevel(level);
		}
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin = buttonSkin;
	 	// The regions are: left third for mode 1, upper middle for mode 3, lower middle (this one)
	 	// for mode 0, and the right strip from 0.66w for mode 2.
	 	if(GUI.Button(new Rect(0.33f*w,h*0.5f,0.33f*w,h*0.5f),string.Empty)) {
			PlayerPrefs.SetInt("playMode",0);
			if(PlayerPrefs.HasKey(levelArr[PlayerPrefs.GetInt("playMode")])){
				level = PlayerPrefs.GetInt(levelArr[PlayerPrefs.GetInt("playMode")]);
			}
			else{
    			// A mode that has never been played starts at 1, the first level scene, so
    			// LoadLevel reads a value that this code has set.
    			PlayerPrefs.SetInt (levelArr[PlayerPrefs.GetInt("playMode")], 1);
			}
			GetComponent<GUIText>().enabled = true;
			LoadLevel();
		}
		
							
		
		if(GUI.Button(new Rect(0.33f*w,0,0.33f*w,0.5f*h),string.Empty)) {
			PlayerPrefs.SetInt("playMode",3);
			if(PlayerPrefs.HasKey(levelArr[PlayerPrefs.GetInt("playMode")])){
				level = PlayerPrefs.GetInt(levelArr[PlayerPrefs.GetInt("playMode")]);
			}
			else{
    			PlayerPrefs.SetInt (levelArr[PlayerPrefs.GetInt("playMode")], 1);
			}
			GetComponent<GUIText>().enabled = true;
			LoadLevel();
		}
		
		if(GUI.Button(new Rect(0,0,0.33f*w,h),string.Empty)) {
			PlayerPrefs.SetInt("playMode",1);
			if(PlayerPrefs.HasKey(levelArr[PlayerPrefs.GetInt("playMode")])){
				level = PlayerPrefs.GetInt(levelArr[PlayerPrefs.GetInt("playMode")]);
			}
			else{
    			PlayerPrefs.SetInt (levelArr[PlayerPrefs.GetInt("playMode")], 1);
			}
			GetComponent<GUIText>().enabled = true;
			LoadLevel();
		}
		
		if(GUI.Button(new Rect(w*0.66f,0,w*0.34f,h),string.Empty)) {
			PlayerPrefs.SetInt("playMode",2);
			if(PlayerPrefs.HasKey(levelArr[PlayerPrefs.GetInt("playMode")])){
				level = PlayerPrefs.GetInt(levelArr[PlayerPrefs.GetInt("playMode")]);
			}
			else{
    			PlayerPrefs.SetInt (levelArr[PlayerPrefs.GetInt("playMode")], 1);
			}
			GetComponent<GUIText>().enabled = true;
			LoadLevel();
		}
	}
	
	public virtual void Main(){
	}
}
