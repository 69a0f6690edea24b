using UnityEngine;

/// <summary>
/// Level timer and per-mode, per-level local best time, plus score posting when the
/// Congratulation_Menu is enabled.
/// </summary>
public class Global_Control : MonoBehaviour {
		public int minutes;
		public float seconds;
		int minutesOld;
		float secondsOld;
		public float timeOld;
		
		int timerOld;
		float time;
		
		int timeToInt,timer;
		string levelLocalHighscore;
		public float timeToStore;	
		int w,h;
		public string scoreString,highscoreString;
		public float timeBonus;
		public string bonusTxt;
public Material congratsMat, scoreMat;		
	
public void Start (){
w = Screen.width;
h = Screen.height;
// "time" is cleared so a stale value from the last level is not read.
PlayerPrefs.DeleteKey("time");	
//set Highscorekey in String
levelLocalHighscore = PlayerPrefs.GetInt("playMode") + "Local Highscore" + Application.loadedLevel;
		if(PlayerPrefs.HasKey(levelLocalHighscore))
		{
			timeOld = PlayerPrefs.GetFloat(levelLocalHighscore);
		}
		else
		{timeOld = 9999.999f;}
		timerOld = Mathf.FloorToInt(timeOld);
		minutesOld = timerOld /60;
		secondsOld = timeOld-minutesOld*60;
	
	//checks if there are ad free sessions left and destroys the adbanner so you can enjoy the game
	if(PlayerPrefs.GetInt("AdFree")>=1 && PlayerPrefs.GetInt("AdFree")<PlayerPrefs.GetInt("AdFreeMax"))
		{
			//destory ad banner if we are in the adfree list
			AdMobAndroid.destroyBanner();
		}	
		// The "Invided" flag also removes the banner.
		if(PlayerPrefs.GetInt ("Invided")==1)
			{
				AdMobAndroid.destroyBanner();
			}
}
//Timer updated
public void Update()
	{
		
//stopps the timer if you beat the maze	
if(GetComponent<Congratulation_Menu>().enabled==false)
{
// Time stops once Congratulation_Menu is enabled, freezing the finish time.
time = Time.timeSinceLevelLoad;
}
		
	}
	
public void OnGUI()
	{
		
		//bonus time for mastermind mode	
		if(PlayerPrefs.GetInt("bonus")==1 && PlayerPrefs.GetInt("playMode")==1)
		{
			bonusTxt= " - 10% time bonus!";
			// Mode 1 with bonus set scales time by 0.9, so 100 s becomes 90 s.
			timeBonus=  0.9f;
		}
		else
		{
			bonusTxt= "";
			timeBonus = 1f;
		}	
		
		//only on the Congratulation Menu
		if(GetComponent<Congratulation_Menu>().enabled)
		{
				//gets the Time values which are in time and creates minutes and seconds
				timeToStore = time*timeBonus;
				timer = Mathf.FloorToInt(timeToStore);
				minutes = timer /60;
				// Example: 75.5 s gives minutes 1, seconds 15.5, shown as 1:15.500.
				seconds = timeToStore-minutes*60;
    			PlayerPrefs.SetFloat("time", timeToStore);
				
				//displays both Scores
				scoreString = minutes+":"+seconds.ToString("00.000");
				highscoreString =  minutesOld+":"+secondsOld.ToString("00.000");
				
				//Posts score to GooglePlay Games
				// OnGUI runs several times per frame, so this posts and saves repeatedly while the
				// menu is shown.
				GetComponent<googlePlayInit>().PostScore(Mathf.FloorToInt(timeToStore*1000));
					
					//turns off the End Of Game Menu Message Box for submitting the time
					GetComponent<Start_Button>().enabled=false;
					GetComponent<SlideMenuLevel>().enabled=false;
					
					//saves local highscore
					if(timeToStore<timeOld){PlayerPrefs.SetFloat(levelLocalHighscore,timeToStore);}
		}		
	}
}
