using UnityEngine;

/// <summary>
/// Steers the ball: while enabled, gravity follows the device's tilt. cam_look_at shows world -X as
/// screen-up and world +Z as screen-right, so tilting the right edge down pulls towards +Z and the
/// top edge down towards -X; a device lying flat pulls straight down.
/// </summary>
public class rotateGravityAccelerometer : MonoBehaviour {

	void Update () {
		Physics.gravity = new Vector3(-Input.acceleration.y, Input.acceleration.z, Input.acceleration.x) * 9.81f;
	}
}
