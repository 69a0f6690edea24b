/*
 * Quits the application when Escape, which is Android's back key, is pressed.
 */
using UnityEngine;

[System.Serializable]
public class QuitButton : MonoBehaviour {

	//end game
	void OnGUI ()
	{
	   if(Input.GetKeyDown(KeyCode.Escape))
			
			{
			Application.Quit();
			}
	}
}
