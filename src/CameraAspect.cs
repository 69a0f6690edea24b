/*
 * Every frame, picks the camera's field of view from its aspect ratio in bands, with one table for
 * Android and another for all other platforms.
 */
using UnityEngine;
using System;



[Serializable]
public class CameraAspect : MonoBehaviour { 
    private float aspect;

	public void Update (){

		//ANDROID
	
		if (Application.platform == RuntimePlatform.Android){

			if(camera.aspect >= 1.6f){
				camera.fieldOfView = 8.2f;
			}
				
			else if(camera.aspect < 1.6f && camera.aspect >= 1.5f){
				camera.fieldOfView = 8.8f;
			}
			
			else if(camera.aspect < 1.5f && camera.aspect >= 1.3f){
				camera.fieldOfView = 10.4f;
			}	
			
			else{ //MEGAGROß
				camera.fieldOfView = 8.2f; //déjà un peu grand
				// Android aspects below 1.3 are forced to 1.6, so from the next frame on they fall
				// into the first band.
				camera.aspect = 1.6f; //On simule le format 16:10 -> Resolution simulée = 1024*768, 1280*800, 1280*768, etc.
			}
			
			
		}
		
		//IPHONE IPAD
		
		else{

			if(camera.aspect >= 1.6f){
			camera.fieldOfView = 8.2f;
			}
			
			else if(camera.aspect < 1.6f && camera.aspect >= 1.5f){
				camera.fieldOfView = 8.8f;
			}
			
			else{
				// Aspects below 1.5 here, such as 4:3 at about 1.33, all get 9.85.
				camera.fieldOfView = 9.85f;
			}
		}


	}

}
