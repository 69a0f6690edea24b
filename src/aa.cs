/*
 * Raises the object tagged piratGr and reveals the pirat with a burst of tauchenFog particles.
 * Start moves the fog to piratGr's x and z and sinks piratGr to -0.08. Update then lifts it by
 * 0.0005 per frame while it is below -0.001. Each lifting frame starts piratTauchtAuf, which
 * disables t, shows the pirat and emits fog for three seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class aa : MonoBehaviour
{
	private GameObject piratGr;

	private GameObject pirat;

	private GameObject tauchenFog;

	public virtual void Start()
	{
		piratGr = GameObject.FindGameObjectWithTag("piratGr");
		pirat = GameObject.FindGameObjectWithTag("pirat");
		tauchenFog = GameObject.FindGameObjectWithTag("tauchenFog");
		Vector3 fogPos = tauchenFog.transform.position;
		fogPos.x = piratGr.transform.position.x;
		tauchenFog.transform.position = fogPos;
		fogPos = tauchenFog.transform.position;
		fogPos.z = piratGr.transform.position.z;
		tauchenFog.transform.position = fogPos;
		Vector3 piratGrPos = piratGr.transform.position;
		piratGrPos.y = -0.08f;
		piratGr.transform.position = piratGrPos;
	}

	public virtual IEnumerator piratTauchtAuf()
	{
		GetComponent<t>().enabled = false;
		pirat.renderer.enabled = true;
		pirat.collider.enabled = true;
		tauchenFog.particleEmitter.enabled = true;
		tauchenFog.particleEmitter.emit = true;
		yield return new WaitForSeconds(3);
		tauchenFog.particleEmitter.emit = false;
	}

	public virtual void Update()
	{
		// Starting from -0.08, the rise takes about 158 frames to pass -0.001, and each of those
		// frames launches another coroutine.
		if (piratGr.transform.position.y < -0.001f)
		{
			Vector3 piratGrPos = piratGr.transform.position;
			piratGrPos.y = piratGr.transform.position.y + 0.0005f;
			piratGr.transform.position = piratGrPos;
			StartCoroutine(this.piratTauchtAuf());
		}
	}

	public virtual void Main()
	{
	}
}
