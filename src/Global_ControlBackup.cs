/*
 * Keeps a level clock and, once Congratulation_Menu on this object is enabled, draws a results
 * panel that compares the run with a best time saved in PlayerPrefs for each play mode and level.
 * Start loads the saved best. Update advances the clock only while that menu is off, so the time
 * freezes when it turns on. OnGUI applies any bonus, saves "time", and replaces the best when it
 * is beaten.
 */
using UnityEngine;

[System.Serializable]
public class Global_ControlBackup : MonoBehaviour {

	public GUISkin congratsSkin;
	public GUISkin congratsSkinGirl;
	public GUISkin congratsSkinBoy;
	private int minutes;
	private float seconds;
	private int minutesOld;
	private float secondsOld;
	private float timeOld;
	private int timerOld;
	private float time;
	private int timeToInt;
	private int timer;
	private string levelLocalHighscore;
	private float timeToStore;
	private int w;
	private int h;
	private float timeBonus;
	private string bonusTxt;
	public Material congratsMat;
	public Material scoreMat;

	void Start () 
	{
		Main();
		// Clearing "time" on level start means the key only holds a value written by this run's
		// OnGUI.
		PlayerPrefs.DeleteKey("time");
		// For example, play mode 1 on level 7 gives "1Local Highscore7", so each mode keeps its
		// own best per level.
		levelLocalHighscore = PlayerPrefs.GetInt("playMode").ToString() + "Local Highscore" + Application.loadedLevel;
		if(PlayerPrefs.HasKey(levelLocalHighscore))
		{
			timeOld = PlayerPrefs.GetFloat(levelLocalHighscore);
		}
		else 
		{
		// With no saved best, this placeholder means any finish counts as a new highscore. It
		// displays as 166:39.999.
		timeOld=9999.999f;
		}
		timerOld = Mathf.FloorToInt(timeOld);
		minutesOld = timerOld/60;
	    secondsOld = timeOld - (minutesOld*60);
	}

	void Update () 
	{
	   if(!GetComponent<Congratulation_Menu>().enabled)
	   time = Time.timeSinceLevelLoad;
	}

	void OnGUI ()
	{
	if(PlayerPrefs.GetInt("bonus") == 1 && PlayerPrefs.GetInt("playMode") == 1)
	{
		bonusTxt = " - 10% time bonus!";
		timeBonus = 0.9f; 
	}
	else 
	{
	bonusTxt = string.Empty;
	timeBonus = 1.0f;
	}
	
		if (GetComponent<Congratulation_Menu>().enabled) 
		{
		// Example: 125.5 s with the bonus becomes 112.95, giving timer 112, minutes 1 and seconds
		// 52.95, shown as "1:52.950".
		timeToStore = time * timeBonus;
		timer = Mathf.FloorToInt(timeToStore);
		minutes = timer/60;
	    seconds = timeToStore - (minutes*60);
        PlayerPrefs.SetFloat("time", timeToStore);

		var ownScore=minutes.ToString()+":"+seconds.ToString("00.000");
		var oldScore=minutesOld.ToString()+":"+secondsOld.ToString("00.000");
		GetComponent<Start_Button>().enabled = false;
		GetComponent<SlideMenuLevel>().enabled = false;
		
		
		if(PlayerPrefs.GetInt("playMode") == 0 || PlayerPrefs.GetInt("playMode") == 3)
		{
		GUI.skin = congratsSkin;
		}
		else if(PlayerPrefs.GetInt("playMode") == 1)
		{
		GUI.skin = congratsSkinGirl;
		}
		else if(PlayerPrefs.GetInt("playMode") == 2)
		{
		GUI.skin = congratsSkinBoy;
		}
	
		// timeOld is not updated after saving, so later OnGUI passes keep taking this branch and
		// write the same value again.
		if (timeToStore < timeOld)
		{
		GUI.Box (new Rect (0.55f*w, 0.15f*h, 0.4f*w, 0.5f*h), "New local highscore!"+bonusTxt+"\n"+ownScore);
		GUI.Label(new Rect(0.55f*w,0.1f*h,0.4f*w,0.1f*h),"Fantastic!");
		PlayerPrefs.SetFloat(levelLocalHighscore, timeToStore);
		}
	   else if(timeToStore >= timeOld)
	   	{
	   	GUI.Box (new Rect (0.55f*w, 0.15f*h, 0.4f*w, 0.5f*h), "Your score"+bonusTxt+"\n"+ownScore+"\n"+"Local highscore\n"+oldScore);
	    GUI.Label(new Rect(0.55f*w,0.1f*h,0.4f*w,0.1f*h),"Well done");
	  } 
	  GUI.Box (new Rect (0.55f*w, 0.05f*h, 0.4f*w, 0.5f*h), "");
	}
	}

	void Main () 
	{
		w = Screen.width;
        h = Screen.height;
	}
}
