/*
 * Attached to the player. Start seeds the "Rate" and "HideFB" preferences, reads the furthest
 * unlocked level for the current play mode, and may show the rating prompt and preload an
 * interstitial ad. Touching an object tagged "ziel" stops tilt control, opens Congratulation_Menu,
 * unlocks the next level and may display that ad.
 */
using UnityEngine;

[System.Serializable]
public class Jump_to_next_level : MonoBehaviour {

	private GameObject globalInfo;
	private int nextLevel;
	private int storedLevel;
	private GameObject stern;
	public string[] levelArr;
	private int loadedLevel;
	
	void Start () {
		
		// set default rating for app if setting not already there
	  if(!PlayerPrefs.HasKey("Rate"))
	  	{
	  	PlayerPrefs.SetInt("Rate",0);
		}
		if(!PlayerPrefs.HasKey("HideFB"))
		{
		PlayerPrefs.SetInt("HideFB",0);
		}

		loadedLevel = Application.loadedLevel;
		
		// PlayerPrefs "playMode" indexes this array, so it must be 0 to 3.
		levelArr = new string[4];
		levelArr[0] = "level";
		levelArr[1] = "glevel";
		levelArr[2] = "blevel";
		levelArr[3] = "elevel";
		
		globalInfo = GameObject.Find("Global_Info");
		
		storedLevel = PlayerPrefs.GetInt(levelArr[PlayerPrefs.GetInt("playMode")]);
		
		// With Rate 0, the rating prompt replaces the start menu on these levels, and the ad is
		// loaded ahead so the collision handler can display it.
		if(PlayerPrefs.GetInt("Rate") == 0)
		{
			if(loadedLevel== 4 || loadedLevel == 8 || loadedLevel == 12 || loadedLevel == 16 || loadedLevel == 20)
			{
			globalInfo.GetComponent<Start_Button>().enabled = false;
			globalInfo.GetComponent<RateMyApp>().enabled = true;
			AdMobAndroid.requestInterstital("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			}
		}
		else if(PlayerPrefs.GetInt("Rate") == 2)
		{
		AdMobAndroid.requestInterstital("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX"); 
		}
		
		if(GoogleAnalytics.instance)
	  	GoogleAnalytics.instance.LogScreen(storedLevel.ToString()+"Freier Level");
	}
	
	void OnCollisionEnter (Collision theCollider) 
	{ 
	if(theCollider.gameObject.tag == "ziel")
	{
	AdMobAndroid.hideBanner(false);
	GetComponent<rotateGravityAccelerometer>().enabled = false;	
	globalInfo.GetComponent<Congratulation_Menu>().enabled = true;
	
	nextLevel = Application.loadedLevel + 1;
	
	// Example: finishing level 6 stores 7 unless 7 or more is already stored, so replaying an
	// earlier level never lowers progress.
	if(storedLevel < nextLevel)
	{
      PlayerPrefs.SetInt(levelArr[PlayerPrefs.GetInt("playMode")],nextLevel);
	}
	 
	// An unset "Invided" key reads as 0, so ads apply by default.
	if(PlayerPrefs.GetInt("Invided") == 0)
	{
		if(PlayerPrefs.GetInt("Rate") == 0)
		{
			if(loadedLevel== 5 || loadedLevel == 8 || loadedLevel == 12 || loadedLevel == 16 || loadedLevel == 20)
			{
				AdMobAndroid.hideBanner(true);
				AdMobAndroid.displayInterstital(); 
			}
		}
		else if(PlayerPrefs.GetInt("Rate") == 2)
		{
			AdMobAndroid.hideBanner(true);
			AdMobAndroid.displayInterstital(); 
		}			
	}
		}  	
}
}
