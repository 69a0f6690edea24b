/*
 * Downloads a promo image when the scene starts and draws it as a button near the bottom-right
 * corner that opens a store page.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LastLevelGOOGLEMYMarketAd : MonoBehaviour
{
	private int w;
	private int h;
	public GUISkin mySkin;
	public AudioClip buttonSound;
	private int boxWidth;
	private int boxHeigth;
	
	private string promoURL;
	private WWW promo;
	
	
	public virtual IEnumerator Start(){
		Main();
		promoURL = "http://www.dratabex.example/unity3d/promo64.png";
		promo = new WWW (promoURL);
		yield return promo;
	}
	
	public virtual void OnGUI(){
		GUI.skin = mySkin;
		// With boxHeigth 60, the square button sits at x = w-72 and y = h-210 and is 60 pixels
		// wide.
		if(GUI.Button(new Rect(w-boxHeigth*1.2f,h-3.5f*boxHeigth,boxHeigth,boxHeigth),promo.texture)){
			Goolge ();
		}
	}
	
	public virtual void Goolge(){
		Application.OpenURL("market://details?id=de.dratabex.WaterBubbleRingToss");
	}
	
	/// <summary>
	/// Sets w, h and boxHeigth; Start calls it first, as Unity never calls Main itself.
	/// </summary>
	public virtual void Main(){
		w = Screen.width;
		h = Screen.height;
		boxWidth = 140;
		boxHeigth = 60;
	}
}
