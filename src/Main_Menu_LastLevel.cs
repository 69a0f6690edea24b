/*
 * Final screen that freezes time, fetches a message text from a web address in the background and
 * shows it above a fixed sign-off. Its buttons return to scene 0 or quit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Main_Menu_LastLevel : MonoBehaviour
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
	public string promoURL;
	public WWW promo;
	private int offset;
	private int ButtonSize;
	
	public virtual void Start(){
		cheers = "Cheers"+System.Environment.NewLine+"Alex"+System.Environment.NewLine+"::::::::::::::::::::"+System.Environment.NewLine+"dratabex.example";
		// The request runs as a coroutine, so Start finishes at once, and message keeps its
		// earlier value until the reply arrives.
		StartCoroutine(getMessage ());
		Time.timeScale=0;
		w = Screen.width;
		h = Screen.height;
		ButtonSize = w/10;
		if(h <= 640){
			offset = 50;
		}else{
			offset = 90;
		}
	}
	public virtual void OnGUI(){
		GUI.skin = textSkin;
		GUI.Box(new Rect(40,0.1f*h,w-80,0.5f*h),message);
		GUI.Box(new Rect(40,0.6f*h,w-80,0.4f*h),cheers);
		GUI.skin = mySkin;
		// The home button is 1.3 button sizes square and sits to the right of the smaller quit
		// button. Both are lifted by the 50- or 90-pixel offset.
		if(GUI.Button(new Rect(w-ButtonSize*1.4f,h-ButtonSize*1.6f-offset,ButtonSize*1.3f,ButtonSize*1.3f),home)){
			audio.PlayOneShot(buttonSound);
			Application.LoadLevel(0);
		}
		if(GUI.Button(new Rect(w-ButtonSize*2.6f,h-ButtonSize*1.3f-offset,ButtonSize,ButtonSize),quit)){
			audio.PlayOneShot(buttonSound);
			Application.Quit();
		}
	}
	public virtual IEnumerator getMessage(){
		userMessage = new WWW(messageUrl);
		yield return userMessage;
		// Anything other than a null or empty error is only logged, and message is left as it was.
		if(userMessage.error == null || userMessage.error == "")
			message = userMessage.text;
		else
			print("There was an error getting the info: "+userMessage.error);
	}
	
	public virtual void Main(){
	}
}
