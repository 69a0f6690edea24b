/*
 * Keeps a particle emitter off until the Player enters its trigger. From then on, while the
 * emitter emits, FixedUpdate makes it trail the Player in x and z using SmoothDamp.
 */
using System;
using UnityEngine;

[Serializable]
public class boyFog : MonoBehaviour
{
	private GameObject player;

	private Vector3 velocity;

	private float veloMagnitude;

	private float smoothTime;

	public virtual void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		gameObject.particleEmitter.enabled = false;
		// The starting SmoothDamp velocity points opposite to the Player's direction at startup.
		// Its x and z parts are carried from frame to frame by ref.
		velocity = player.rigidbody.velocity.normalized * -1;
		veloMagnitude = player.rigidbody.velocity.magnitude;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == player)
		{
			gameObject.particleEmitter.enabled = true;
			gameObject.particleEmitter.emit = true;
		}
	}

	public virtual void FixedUpdate()
	{
		if (gameObject.particleEmitter.emit)
		{
			// The smooth time uses the Player speed read once in Start: a speed of 0 gives 2, and
			// a speed of 0.5 gives 1.
			smoothTime = 2 * (1 - veloMagnitude);
			Vector3 pos = transform.position;
			pos.x = Mathf.SmoothDamp(transform.position.x, player.transform.position.x, ref velocity.x, smoothTime);
			transform.position = pos;
			pos = transform.position;
			pos.z = Mathf.SmoothDamp(transform.position.z, player.transform.position.z, ref velocity.z, smoothTime);
			transform.position = pos;
		}
	}

	public virtual void Main()
	{
	}
}
