/*
 * Rotates this object every frame to face the object tagged "Player", which is found once in
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class cam_look_KUGEL : MonoBehaviour {

	private GameObject player;

	void Start () {
	
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	void Update () {
	
		transform.LookAt(player.transform.position);

	}
}
