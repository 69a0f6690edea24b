/*
 * Places a particle emitter at the level's star object and retags that star as target. Each frame
 * the emitter copies the height of the object tagged ziel, so it moves up and down with it.
 */
using System;
using UnityEngine;

[Serializable]
public class particleStardust : MonoBehaviour
{
	private GameObject star;

	private float maxEnergy;

	private GameObject starGeo;

	public virtual void Start()
	{
		star = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)/star");
		star.tag = "target";
		starGeo = GameObject.FindGameObjectWithTag("ziel");
		gameObject.particleEmitter.enabled = true;
		transform.position = star.transform.position;
		gameObject.particleEmitter.maxEnergy = 3;
		gameObject.particleEmitter.maxEmission = 40;
	}

	public virtual void Update()
	{
		Vector3 pos = transform.position;
		pos.y = starGeo.transform.position.y;
		transform.position = pos;
	}

	public virtual void Main()
	{
	}
}
