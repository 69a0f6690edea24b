/*
 * Whenever this object falls below a height of -0.05, puts it back at the object tagged "start"
 * and zeroes its rigidbody velocity.
 */
using UnityEngine;

public class AnitFlyAway : MonoBehaviour {

    GameObject startLocation;

	void Start () {
       startLocation= GameObject.FindGameObjectWithTag("start");
	}

	void FixedUpdate () {
        if (transform.position.y < -0.05f)
        {
            transform.position = startLocation.transform.position;
 
            rigidbody.velocity = new Vector3(0, 0, 0);
        }
	}
}
