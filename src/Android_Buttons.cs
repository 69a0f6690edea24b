using UnityEngine;

public class Android_Buttons : MonoBehaviour {

	void OnGUI () {

        // The Menu key opens the pause menu and freezes time, except while congratulations show.
        if (!((Congratulation_Menu)GetComponent(typeof(Congratulation_Menu))).enabled)
        {
            if (Input.GetKeyDown(KeyCode.Menu))
            {
                ((Menu_Button_For_Levels)GetComponent(typeof(Menu_Button_For_Levels))).enabled = true;
                ((Start_Button)GetComponent(typeof(Start_Button))).enabled = false; ;
                Time.timeScale = 0;
            }
        }
	}
}
