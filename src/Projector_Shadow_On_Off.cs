/*
 * Hides the ball's shadow object whenever the ball's y drops below zero and shows it again
 * otherwise, checking every frame.
 */
using UnityEngine;

[System.Serializable()]
public class Projector_Shadow_On_Off : MonoBehaviour {
	
	public GameObject kugel;
	public float kugelRadius = 0.01f;
	public GameObject kugelShadow;
	
	public void Update () {
		if(kugel.transform.position.y < 0 ){
			kugelShadow.SetActive(false);
		} else{
			kugelShadow.SetActive(true);
		}
	}
}
