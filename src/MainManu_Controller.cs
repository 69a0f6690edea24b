using UnityEngine;

public class MainManu_Controller : MonoBehaviour {

	/// <summary>
	/// Keeps one screen visible: the first enabled of Main_Menu, Menu_Button and Level_Selector
	/// turns the others off, along with the GUIText.
	/// </summary>
	void Update () {
       var newCredits=true;
       

       if(((Main_Menu) GetComponent(typeof(Main_Menu))).enabled==newCredits)
       {
          ((Menu_Button) GetComponent(typeof(Menu_Button))).enabled=false; 
       ((Level_Selector) GetComponent(typeof(Level_Selector))).enabled=false; 
       ((ResetGame)GetComponent(typeof(ResetGame))).enabled=false; 
       ((GUIText) GetComponent(typeof(GUIText))).enabled=false;       
       }
       
        else
           if(((Menu_Button) GetComponent(typeof(Menu_Button))).enabled==newCredits)
           {
                
           ((Main_Menu) GetComponent(typeof(Main_Menu))).enabled=false; 
           ((Level_Selector) GetComponent(typeof(Level_Selector))).enabled=false;  
           ((ResetGame)GetComponent(typeof(ResetGame))).enabled=false;  
           ((GUIText) GetComponent(typeof(GUIText))).enabled=false;        
           }
           else
          if(((Level_Selector) GetComponent(typeof(Level_Selector))).enabled==newCredits)
          {
  
             ((Main_Menu) GetComponent(typeof(Main_Menu))).enabled=false; 
             ((Menu_Button) GetComponent(typeof(Menu_Button))).enabled=false; 
             ((ResetGame)GetComponent(typeof(ResetGame))).enabled=false; 
             ((GUIText) GetComponent(typeof(GUIText))).enabled=false;        
          }
          
        // Checked separately, outside the else chain, so an enabled ResetGame always hides the
        // other three screens and the text.
        if(((ResetGame) GetComponent(typeof(ResetGame))).enabled==newCredits)
        {
        ((Main_Menu) GetComponent(typeof(Main_Menu))).enabled=false; 
        ((Level_Selector) GetComponent(typeof(Level_Selector))).enabled=false;  
        ((Menu_Button) GetComponent(typeof(Menu_Button))).enabled=false; 
        ((GUIText) GetComponent(typeof(GUIText))).enabled=false;       
        }
        
       
	}
}
