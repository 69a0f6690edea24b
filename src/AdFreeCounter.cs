/*
 * Resets the Invided pref to 0, then, while AdFree is at least 1 and below AdFreeMax, counts it up
 * by one and destroys this object.
 */
using UnityEngine;
using System;



[Serializable]
public class AdFreeCounter : MonoBehaviour { 
        
    public void Start (){

		PlayerPrefs.SetInt("Invided", 0);
		
		if(PlayerPrefs.GetInt("AdFree") >= 1 && PlayerPrefs.GetInt("AdFree") < PlayerPrefs.GetInt("AdFreeMax")){ 
				
				PlayerPrefs.SetInt("AdFree",PlayerPrefs.GetInt("AdFree")+1);
				
				Destroy(gameObject);
		
		}
		
	} 

}
