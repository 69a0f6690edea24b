using UnityEngine;

/// <summary>
/// Rating prompt shown with time paused; each button records the choice in "Rate" (1 rated, 0
/// later, 2 declined), hands control back to Start_Button and disables itself.
/// </summary>
public class RateMyApp : MonoBehaviour 
{	
	public bool menu;
		
		int ButtonSize;
		float slidePos;
		int w,h;
		public AudioClip buttonSound;
		int offset;
	
	public GUISkin buttonSkin;
	public GUIStyle Ueberschrift;

	public void Awake()
	{
		w = Screen.width;
		h= Screen.height;
		ButtonSize = w/10;		
		// Screens 640 pixels high or less get a smaller bottom gap for the button row.
		if(h<=640){offset=50;}
		else{offset=90;}
		slidePos = 0;		
	}
	
	// Use this for initialization
	public void Start () 
	{		
		// HideFB 1 holds off full-screen ads while the prompt is open; every button sets it back
		// to 0.
		PlayerPrefs.SetInt("HideFB", 1);
		
		//Sends a signal to Start_Button.cs to stop the Animations
		Time.timeScale=0;
	}

	
	public void OnGUI()
	{

		
		
		// All controls sit in a group offset by slidePos, so the slide animations move the whole
		// panel.
		GUI.BeginGroup(new Rect(slidePos,0,w,h));
		GUI.skin = buttonSkin;
		
		GUI.Label(new Rect(w*0.1f,0.1f*h,0.8f*w,0.2f*h),"Thanks for playing!\n",Ueberschrift);
		
		GUI.Label(new Rect(w*0.1f,0.3f*h,0.8f*w,0.3f*h),"Please take some time to rate Shake 'n' Roll Labyrinth on Google Play. As a reward you will get THREE AD FREE SESSIONS and No Full Screen Ads at all");
			
			//Rate App Button 
			//Opens the Rate Page and 
			//send a sgine to Start_Button.cs to stop the Rate Button Animations
			if(GUI.Button(new Rect(0.95f*w-3.5f*ButtonSize,h-ButtonSize*1.6f-offset,3.5f*ButtonSize,ButtonSize), "Rate Shake 'n' Roll\nLabyrinth"))
			{
				audio.PlayOneShot(buttonSound);
				
				//hide Adbanner if present
				AdMobAndroid.hideBanner(true);
				
				//sets the Storageindex so the Menu Message will no come up again
				//saves the adcounter 
				PlayerPrefs.SetInt("Rate",1);
				// AdFree is reset to 1 and AdFreeMax to 4, giving sessions while AdFree stays in
				// 1..3 as checked by Global_Control.
				PlayerPrefs.SetInt("AdFree",1);
				//gives you 3 adfree rounds
				PlayerPrefs.SetInt("AdFreeMax",(PlayerPrefs.GetInt("AdFree")+3));
				
				
 				//opens Rate Shake 'n' Roll Labyrinth on Google Play
 				Application.OpenURL("https://play.google.com/store/apps/details?id=de.dratabex.Shake_n_Roll_Labyrinth");
 				GetComponent<Start_Button>().enabled = true;
 				PlayerPrefs.SetInt("HideFB", 0);
 				
 				//destroy the global banner
 				AdMobAndroid.destroyBanner();
 				
 				//enable the Menu Button Animation again
				GetComponent<RateMyApp>().enabled = false;
			}
			
			
           	// Remind me later Button 
            //send a sgine to Start_Button.cs to stop the Animations
           if(GUI.Button(new Rect((0.05f*w+2.5f*ButtonSize),h-ButtonSize*1.6f-offset,2*ButtonSize,ButtonSize), "Remind me\nlater"))
			{
				//sets the Storageindex so the Menu Message will come up again
				PlayerPrefs.SetInt("Rate",0);
				audio.PlayOneShot(buttonSound);
				
				//show Adbanner if present
				AdMobAndroid.hideBanner(false);
				
				GetComponent<Start_Button>().enabled = true;
				
				//Rate app is done enable Fullscreen Ads
 				PlayerPrefs.SetInt("HideFB", 0);
 				
				GetComponent<RateMyApp>().enabled = false;
			}

			// No Thanks Button 
            //send a sgine to Start_Button.cs to stop the Animations
			if(GUI.Button(new Rect(0.05f*w,h-ButtonSize*1.6f-offset,2*ButtonSize,ButtonSize), "No Thanks"))
			{
				
				//sets the Storageindex so the Menu Message will start the ads
				PlayerPrefs.SetInt("Rate",2);
							
				GetComponent<Start_Button>().enabled = true;
				
				//Rate app is done enable Fullscreen Ads
 				PlayerPrefs.SetInt("HideFB", 0);
				
				GetComponent<RateMyApp>().enabled = false;
			}
					
		GUI.EndGroup();
	}
	
	/// <summary>
	/// slidePos only moves up, so this only slides in from a negative start and clamps at 0.
	/// </summary>
	public void AnimateButtonToPosition () 
	{
		if(slidePos>=0)
		{
			//sets the message to the startposition
			slidePos=0;
		}
		else{
		//set the speed of button
		slidePos += (Mathf.Abs(4*Time.unscaledDeltaTime*slidePos+5));
		}
	}
		
	/// <summary>
	/// Unscaled time is used because timeScale is 0 while the prompt is open; at slidePos w the
	/// slide menu takes over.
	/// </summary>
	public void AnimateButtonBackPosition () 
	{
		if(slidePos>=w)
		{
			//sets the message position off screen
			slidePos=w;
//enables the slidemenuscript to press start
			GetComponent<Start_Button>().enabled = false;
			GetComponent<SlideMenuLevel>().enabled = true;
		}	
		else{
		//set the speed of button
		slidePos += (10*Time.unscaledDeltaTime*slidePos+1);
		}
	}
}
