/*
 * Each frame, checks which of Main_Menu, Menu_Button, Level_Selector and ResetGame is enabled and
 * disables the others together with the GUIText, so that only one menu stays active.
 */
using UnityEngine;

public class MainManu_Controller : MonoBehaviour {

	void Update () {
       

       // The first three checks form an if/else chain, so if several are enabled together,
       // Main_Menu takes priority over Menu_Button, and Menu_Button over Level_Selector.
       if(GetComponent<Main_Menu>().enabled)
       {
          GetComponent<Menu_Button>().enabled=false; 
       GetComponent<Level_Selector>().enabled=false; 
       GetComponent<ResetGame>().enabled=false; 
       GetComponent<GUIText>().enabled=false;       
       }
       
        else
           if(GetComponent<Menu_Button>().enabled)
           {
                
           GetComponent<Main_Menu>().enabled=false; 
           GetComponent<Level_Selector>().enabled=false;  
           GetComponent<ResetGame>().enabled=false;  
           GetComponent<GUIText>().enabled=false;        
           }
           else
          if(GetComponent<Level_Selector>().enabled)
          {
  
             GetComponent<Main_Menu>().enabled=false; 
             GetComponent<Menu_Button>().enabled=false; 
             GetComponent<ResetGame>().enabled=false; 
             GetComponent<GUIText>().enabled=false;        
          }
          
        // This block runs after the chain. Every branch above disables ResetGame, so this block
        // only takes effect when none of the other three menus was enabled.
        if(GetComponent<ResetGame>().enabled)
        {
        GetComponent<Main_Menu>().enabled=false; 
        GetComponent<Level_Selector>().enabled=false;  
        GetComponent<Menu_Button>().enabled=false; 
        GetComponent<GUIText>().enabled=false;       
        }
        
       
	}
}
