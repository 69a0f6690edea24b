/*
 * Final-screen variant that adds a promo image button above home and quit in a right-hand column.
 * Start is a coroutine: Main sets the sizes first, the message request starts as its own
 * coroutine, and Start then waits on the image download. OnGUI draws the message box, which fills
 * in once getMessage stores the reply.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Main_Menu_LastLevel_GOOGLE : MonoBehaviour
{
	System.DateTime dateString = System.DateTime.Now;
	string messageUrl = "http://www.dratabex.example/unity3d/thanks.php";
	public WWW userMessage;
	public string message;
	private int w;
	private int h;
	public GUISkin mySkin;
	public GUISkin textSkin;
	public Texture home;
	public Texture quit;
	public AudioClip buttonSound;
	public string cheers;
	private int boxWidth;
	private int boxHeigth;
	
	
	public string promoURL;
	public WWW promo;
	
	
	public virtual IEnumerator Start(){
		Main();
		cheers = "Cheers"+System.Environment.NewLine+"Alex"+System.Environment.NewLine+"::::::::::::::::::::"+System.Environment.NewLine+"dratabex.example";
		StartCoroutine(getMessage ());
		promoURL = "http://www.dratabex.example/unity3d/promo64.png";
		promo = new WWW(promoURL);
		yield return promo;
	}
	
	public virtual void OnGUI(){
		GUI.skin = textSkin;
		GUI.Box(new Rect(40,0.1f*h,w-80,0.5f*h),message);
		GUI.Box(new Rect(40,0.6f*h,w-80,0.4f*h),cheers);
		GUI.skin = mySkin;
		// With boxHeigth 60, the promo, home and quit buttons sit at y = h-210, h-144 and h-78.
		// Each is 60 high with 6-pixel gaps between them, and all three are 72 pixels in from the
		// right edge.
		if(GUI.Button(new Rect(w-boxHeigth*1.2f,h-3.5f*boxHeigth,boxHeigth,boxHeigth),promo.texture)){
			Goolge ();
		}
		if(GUI.Button(new Rect(w-boxHeigth*1.2f,h-2.4f*boxHeigth,boxHeigth,boxHeigth),home)){
			audio.PlayOneShot(buttonSound);
			Application.LoadLevel(0);
		}
		if(GUI.Button(new Rect(w-boxHeigth*1.2f,h-1.3f*boxHeigth,boxHeigth,boxHeigth),quit)){
			audio.PlayOneShot(buttonSound);
			Application.Quit();
		}
	}
	public virtual IEnumerator getMessage(){
		userMessage = new WWW(messageUrl);
		yield return userMessage;
		// Only a null or empty error counts as success. Otherwise the error is logged and message
		// keeps its value.
		if(userMessage.error == null || userMessage.error == "")
			message = userMessage.text;
		else
			print("There was an error getting the info: "+userMessage.error);
	}
	public virtual void Goolge(){
		Application.OpenURL("market://details?id=de.dratabex.WaterBubbleRingToss");
	}
	
	/// <summary>
	/// Sizes and screen dimensions come only from here; Start calls it first.
	/// </summary>
	public virtual void Main(){
		w = Screen.width;
		h = Screen.height;
		boxWidth = 140;
		boxHeigth = 60;
	}
}
