using UnityEngine;

/// <summary>
/// Keeps the shadow object offset from the Player and aimed at it each frame, with downward as up.
/// </summary>
public class ShadowFollowsBall : MonoBehaviour {

	//sets the light input for local and live testing
	Vector3 lightOffset = new Vector3 (0.012f,0.035f,0.012f);
	GameObject target;
	Vector3 upVector = new Vector3 (0f,-1f,0f);
  	
// Use this for initialization
public void Start () 
{
	target = GameObject.FindGameObjectWithTag("Player");
	transform.position = target.transform.position + new Vector3(-lightOffset.x, lightOffset.y, 0);
	transform.LookAt(target.transform.position,upVector);

}

// Update is called once per frame
public void Update () 
{
	// The z offset grows with the ball's z: z 1 gives 0.012*5.43, about 0.065 back.
	transform.position = new Vector3(
		target.transform.position.x - lightOffset.x,
		target.transform.position.y + lightOffset.y,
		target.transform.position.z - (lightOffset.z*(target.transform.position.z*5.4347825f))
      		);
	//in case you wants to use a transform of the light with the ball
	transform.LookAt(target.transform.position,upVector);
}
	

}
