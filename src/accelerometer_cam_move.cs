using UnityEngine;

/// <summary>
/// Camera position follows tilt every physics step; height is reset to 0 at start.
/// </summary>
public class accelerometer_cam_move : MonoBehaviour 
{
		// Use this for initialization
		public float multi = 0.4f;
		
		public void Start () {
			Vector3 pos = transform.position;
			pos.y = 0;
			transform.position = pos;
		}
		
		// Update is called once per frame
		public void FixedUpdate()
		{
			// moves the camera on the x-axis with the input from the accelorometer.
			Vector3 pos = transform.position;
			pos.x = Input.acceleration.x*multi;
			transform.position = pos;
			
			// moves the camera on the z-axis with the input from the accelorometer.
			pos = transform.position;
			pos.z = Input.acceleration.y*multi;
			transform.position = pos;
			
 			pos = transform.position;
 			// Both terms are acceleration.x, so this is -0.04*x with multi 0.4: tilt x 1 lowers y
 			// by 0.04.
 			pos.y = 0-multi*0.1f*((Input.acceleration.x+Input.acceleration.x)/2);
 			transform.position = pos;
		}	
}
