/*
 * When the Player hits this object, switches off the collider of the object tagged ziel, waits one
 * second and moves the Player to the object tagged start; the ziel collider comes back on when
 * contact with the Player ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;



[Serializable]
public class Back_to_Start : MonoBehaviour { 
	
	private GameObject StartLocation;
	private GameObject star;
	
	public void Start (){
		StartLocation = GameObject.FindGameObjectWithTag("start");
		star = GameObject.FindGameObjectWithTag("ziel");

	} 
	
	public IEnumerator OnCollisionEnter (Collision other){
		if (other.collider.tag == "Player"){
			star.collider.enabled = false;
			yield return new WaitForSeconds(1);
			other.transform.position = StartLocation.transform.position;
		}
	} 

	public void OnCollisionExit (Collision other){
		if (other.collider.tag == "Player"){
			 star.collider.enabled = true;

		}
	}

}
