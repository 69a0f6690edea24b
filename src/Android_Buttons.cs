/*
 * When no congratulation screen is active, the Android menu key opens the level menu, disables
 * Start_Button and freezes game time.
 */
using UnityEngine;

public class Android_Buttons : MonoBehaviour {

	void OnGUI () {

        if (!GetComponent<Congratulation_Menu>().enabled)
        {
            if (Input.GetKeyDown(KeyCode.Menu))
            {
                GetComponent<Menu_Button_For_Levels>().enabled = true;
                GetComponent<Start_Button>().enabled = false;
                Time.timeScale = 0;
            }
        }
	}
}
