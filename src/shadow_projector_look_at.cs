/*
 * Keeps this object pointed at the player every frame, using world -x as the up hint so its roll
 * stays fixed.
 */
using UnityEngine;

[System.Serializable()]
public class shadow_projector_look_at : MonoBehaviour {
	
	GameObject target;
	
	Vector3 upVector = new Vector3(-1,0,0);
	
	public void Start () {
		target = GameObject.FindGameObjectWithTag ("Player");
		// Aiming once in Start means the first frame is already oriented before Update runs.
		transform.LookAt(target.transform, upVector);
	}
	
	public void Update () {
		transform.LookAt(target.transform, upVector);
	}
}
