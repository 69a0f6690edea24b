/*
 * Pins a particle emitter to the Player every frame and gives it the Player's velocity. Particle
 * lifetime and emission rate grow with speed while the Player is at or above height 0, and drop to
 * zero below it.
 */
using System;
using UnityEngine;

[Serializable]
public class fireTrail : MonoBehaviour
{
	private GameObject player;

	private float maxEnergy;

	public virtual void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		transform.position = player.transform.position;
	}

	public virtual void Update()
	{
		transform.position = player.transform.position;
		gameObject.particleEmitter.localVelocity = player.rigidbody.velocity;
		if (player.transform.position.y >= 0)
		{
			// For example, a speed of 0.5 gives a maxEnergy of 3 and a maxEmission of 1200.
			gameObject.particleEmitter.maxEnergy = player.rigidbody.velocity.magnitude * 6;
			gameObject.particleEmitter.maxEmission = player.rigidbody.velocity.magnitude * 2400;
		}
		else
		{
			gameObject.particleEmitter.maxEnergy = 0;
			gameObject.particleEmitter.maxEmission = 0;
		}
	}

	public virtual void Main()
	{
	}
}
