/*
 * Shows a reset confirmation box. Yes erases every PlayerPrefs key and reloads scene 0, while No
 * hands control back to SlideMenuLevel.
 */
using UnityEngine;

public class ResetGame : MonoBehaviour {
	int w,h,buttonSizeX,buttonSizeY;
	public AudioClip buttonSound;
	public GUISkin mySkin;
	public Texture yes,no;
		/// <summary>
		/// Button sizes are fixed pixels, so the box (4 by 3 buttons) is 560 by 180 on any screen.
		/// </summary>
		public ResetGame()
		{
			buttonSizeX = 140;
			buttonSizeY = 60;
		}

	
	void OnGUI()
	{
	GUI.skin = mySkin;
	w = Screen.width;
	h = Screen.height;
	GUI.Box(new Rect(w/2-2*buttonSizeX,h/2-2*buttonSizeY,4*buttonSizeX,3*buttonSizeY),"\nRESET GAME!\n\n(This will reset everything to its default value)");
	//Yes Button
	if(GUI.Button(new Rect(w/2-3*buttonSizeY,h/2-buttonSizeY/2,buttonSizeY,buttonSizeY),yes))
	{audio.PlayOneShot(buttonSound);
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(0);
		}
	//No Button
	if(GUI.Button(new Rect(w/2+2*buttonSizeY,h/2-buttonSizeY/2,buttonSizeY,buttonSizeY),no))
	{audio.PlayOneShot(buttonSound);
	// Disabling this component stops its OnGUI, so the box vanishes on the next GUI pass.
	GetComponent<ResetGame>().enabled = false;		
		GetComponent<SlideMenuLevel>().enabled=true;	
		}
	}
}
