/*
 * Each physics step, if this body has dropped below y = -0.05, puts it back at the object tagged
 * start and zeroes its velocity.
 */
using UnityEngine;
using System;



[Serializable]
public class AntiFlyAway : MonoBehaviour { 

    private GameObject startLocation;

    public void Start (){
		startLocation = GameObject.FindGameObjectWithTag("start");
	} 

	public void FixedUpdate (){

		if (transform.position.y < -0.05f){
			transform.position = startLocation.transform.position;
			rigidbody.velocity = new Vector3(0,0,0);
		}

	} 

}
