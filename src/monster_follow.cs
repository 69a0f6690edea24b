/*
 * Chases the Player across the board while the monster's collider is solid. Start places the
 * monster at its start lid at height -0.009, as a trigger, at scale 0.9. Other scripts switch
 * isTrigger to start and stop the chase. While the collider is solid, Update SmoothDamps x and z
 * towards the Player and makes the scale pulse.
 */
using System;
using UnityEngine;

[Serializable]
public class monster_follow : MonoBehaviour
{
	private GameObject player;

	private Vector3 velocity;

	private float veloMagnitude;

	private float smoothTime;

	private GameObject monsterStart;

	private GameObject boy;

	private GameObject monsterStop;

	public float scaleMonster;

	public virtual void Start()
	{
		monsterStart = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)/deckel_cyl0");
		player = GameObject.FindGameObjectWithTag("Player");
		boy = GameObject.FindGameObjectWithTag("boy");
		monsterStop = GameObject.FindGameObjectWithTag("monsterstop");
		velocity = player.rigidbody.velocity.normalized * -1;
		veloMagnitude = player.rigidbody.velocity.magnitude;
		Vector3 pos = transform.position;
		pos.x = monsterStart.transform.position.x;
		transform.position = pos;
		pos = transform.position;
		pos.z = monsterStart.transform.position.z;
		transform.position = pos;
		pos = transform.position;
		pos.y = -0.009f;
		transform.position = pos;
		collider.isTrigger = true;
		scaleMonster = 0.9f;
		transform.localScale = new Vector3(scaleMonster, scaleMonster, scaleMonster);
	}

	public virtual void Update()
	{
		if (!collider.isTrigger)
		{
			// The smooth time uses the Player speed read once in Start: a speed of 0 gives 1.5,
			// and a speed of 0.5 gives 0.75.
			smoothTime = 1.5f * (1 - veloMagnitude);
			Vector3 pos = transform.position;
			pos.x = Mathf.SmoothDamp(transform.position.x, player.transform.position.x, ref velocity.x, smoothTime);
			transform.position = pos;
			pos = transform.position;
			pos.z = Mathf.SmoothDamp(transform.position.z, player.transform.position.z, ref velocity.z, smoothTime);
			transform.position = pos;
			// The scale swings between 0.95 and 1.05, with a period of about 3.14 seconds.
			scaleMonster = 1 + Mathf.Sin(Time.timeSinceLevelLoad * 2) * 0.05f;
			transform.localScale = new Vector3(scaleMonster, scaleMonster, scaleMonster);
		}
	}

	public virtual void Main()
	{
	}
}
