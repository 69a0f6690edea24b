using UnityEngine;

public class MainManu_Controller : MonoBehaviour {

	/// <summary>
	/// Keeps one screen visible: the first enabled of Main_Menu, Menu_Button and Level_Selector
	/// turns the others off, along with the GUIText.
	/// </summary>
	void Update () {
       var newCredits=true;
       

       if(GetComponent<Main_Menu>().enabled==newCredits)
       {
          GetComponent<Menu_Button>().enabled=false; 
       GetComponent<Level_Selector>().enabled=false; 
       GetComponent<ResetGame>().enabled=false; 
       GetComponent<GUIText>().enabled=false;       
       }
       
        else
           if(GetComponent<Menu_Button>().enabled==newCredits)
           {
                
           GetComponent<Main_Menu>().enabled=false; 
           GetComponent<Level_Selector>().enabled=false;  
           GetComponent<ResetGame>().enabled=false;  
           GetComponent<GUIText>().enabled=false;        
           }
           else
          if(GetComponent<Level_Selector>().enabled==newCredits)
          {
  
             GetComponent<Main_Menu>().enabled=false; 
             GetComponent<Menu_Button>().enabled=false; 
             GetComponent<ResetGame>().enabled=false; 
             GetComponent<GUIText>().enabled=false;        
          }
          
        // Checked separately, outside the else chain, so an enabled ResetGame always hides the
        // other three screens and the text.
        if(GetComponent<ResetGame>().enabled==newCredits)
        {
        GetComponent<Main_Menu>().enabled=false; 
        GetComponent<Level_Selector>().enabled=false;  
        GetComponent<Menu_Button>().enabled=false; 
        GetComponent<GUIText>().enabled=false;       
        }
        
       
	}
}
