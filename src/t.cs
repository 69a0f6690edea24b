/*
 * Sinks the object tagged piratGr by 0.0005 per frame until it passes -0.085, starting
 * piratTauchtAb on each sinking frame. That coroutine disables aa, emits tauchenFog particles for
 * two seconds, then hides the pirat and turns off its collider.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class t : MonoBehaviour
{
	private GameObject pirat;

	private GameObject piratGr;

	private GameObject tauchenFog;

	public virtual void Start()
	{
		pirat = GameObject.FindGameObjectWithTag("pirat");
		piratGr = GameObject.FindGameObjectWithTag("piratGr");
		tauchenFog = GameObject.FindGameObjectWithTag("tauchenFog");
	}

	public virtual IEnumerator piratTauchtAb()
	{
		tauchenFog.particleEmitter.enabled = false;
		GetComponent<aa>().enabled = false;
		tauchenFog.particleEmitter.enabled = true;
		tauchenFog.particleEmitter.emit = true;
		yield return new WaitForSeconds(2);
		tauchenFog.particleEmitter.emit = false;
		pirat.renderer.enabled = false;
		pirat.collider.enabled = false;
	}

	public virtual void Update()
	{
		// Starting from -0.001, it takes about 168 frames to pass -0.085, and each of those frames
		// launches another coroutine.
		if (piratGr.transform.position.y > -0.085f)
		{
			Vector3 piratGrPos = piratGr.transform.position;
			piratGrPos.y = piratGr.transform.position.y - 0.0005f;
			piratGr.transform.position = piratGrPos;
			StartCoroutine(this.piratTauchtAb());
		}
	}

	public virtual void Main()
	{
	}
}
