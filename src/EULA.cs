/*
 * Shows a license text in a scrollable window with Accept and Quit buttons, and hands control to
 * Main_Menu on the same object once the saved acceptance matches checkVersion. Start reads the
 * saved value and may jump straight to the menu. Accept stores checkVersion, while Quit wipes
 * every saved preference and exits. Update turns vertical touch drags into scrollPosition, which
 * DoMyWindow uses as the text's top offset.
 */
using UnityEngine;

[System.Serializable]
public class EULA : MonoBehaviour
{
	private string eulaText;
	public GUISkin mySkin;
	public GUISkin buttonSkin;
	Rect windowRect;
	private int w;
	private int h;
	private int scrollPosition;
	public AudioClip buttonSound;
	
	public int checkVersion;
	
	
	public virtual void Start(){
		scrollPosition = 20;
		w = Screen.width;
		h = Screen.height;
		// The window ends at h-100, which leaves room below it for the button row drawn at h-80.
		windowRect = new Rect(20,20,w-40,h-120);
		eulaText = Resources.Load("eula").ToString();
		
		//Go to menu if eula was accepted
		if(PlayerPrefs.HasKey ("eulaAccept")){
			// If a stored value differs from checkVersion, nothing is toggled here, so the license
			// stays up until Accept writes the new version.
			if (PlayerPrefs.GetInt ("eulaAccept") == checkVersion) {
				GetComponent<Main_Menu>().enabled = true;
				GetComponent<EULA>().enabled = false;
			}
		}
		else{
			GetComponent<EULA>().enabled = true;
		}
	}

	public virtual void OnGUI(){
		GUI.skin = buttonSkin;
        if(GUI.Button(new Rect(w/2 + 70,h-80,140,60),"Accept")){
			audio.PlayOneShot(buttonSound);
			GetComponent<Main_Menu>().enabled = true;
			PlayerPrefs.SetInt ("eulaAccept", checkVersion);
			GetComponent<EULA>().enabled = false;
		}
        if(GUI.Button(new Rect(w/2 - 210,h-80,140,60),"Quit")){
			audio.PlayOneShot(buttonSound);
			PlayerPrefs.DeleteAll();
			Application.Quit ();
		}
        GUI.skin = mySkin;
        windowRect = GUI.Window(0,windowRect,DoMyWindow,string.Empty);		
	}
	
	public virtual void DoMyWindow(int windowID) {
		GUI.Box (new Rect(0,scrollPosition,w-40,10*h), eulaText);	
	}
	
	public virtual void Update(){
		Touch[] myTouches = Input.touches;
		for(int i=0;i<myTouches.Length;i++) 
		{
			//if any touch is beginning/in progress check the following //
			if(myTouches[i].phase == TouchPhase.Began || myTouches[i].phase == TouchPhase.Moved)
			{
				// exclude the top area ... no touch should be taking place here //
				if(!(myTouches[i].position.y < 120)){
					//bottom
					if(!(myTouches[i].position.y > h-20)){
						//nice scroll with limits
						if(scrollPosition <= 20){
							// While the offset is 20 or less, a drag in either direction moves the
							// text, so one downward drag from 20 can overshoot to, say, 35. After
							// that only upward drags (positive delta) are applied, which pull it
							// back.
							scrollPosition=(int)(scrollPosition - myTouches[i].deltaPosition.y);
						}
						else if(myTouches[i].deltaPosition.y > 0){
							scrollPosition=(int)(scrollPosition - myTouches[i].deltaPosition.y);
						}
					}
				}
			}	
		}
	}
	
	public virtual void Main(){
	}

}
