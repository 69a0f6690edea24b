/*
 * Plays out the pirat being hit. Start removes aa and t, enables sternAn, moves the explosion and
 * fog emitters to the pirat's x and z, and destroys the monster and monsterstop objects. Four
 * seconds later both emitters stop, and three seconds after that they are destroyed together with
 * piratGr, piratSeegang and this component. Meanwhile, Update sinks piratGr by 0.00024 every
 * frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class piratGetroffen : MonoBehaviour
{
	private GameObject pirat;

	private GameObject piratGr;

	private GameObject schale;

	private GameObject fog;

	private GameObject monster;

	private GameObject monsterStop;

	private GameObject explode;

	public AudioClip piratVersektSound;

	/// <summary>
	/// Because Start returns IEnumerator, Unity runs it as a coroutine, and the waits below delay
	/// the cleanup.
	/// </summary>
	public virtual IEnumerator Start()
	{
		Destroy(GetComponent<aa>());
		Destroy(GetComponent<t>());
		GetComponent<sternAn>().enabled = true;
		fog = GameObject.FindGameObjectWithTag("fog");
		pirat = GameObject.FindGameObjectWithTag("pirat");
		piratGr = GameObject.FindGameObjectWithTag("piratGr");
		explode = GameObject.FindGameObjectWithTag("explode");
		monster = GameObject.FindGameObjectWithTag("monster");
		monsterStop = GameObject.FindGameObjectWithTag("monsterstop");
		audio.PlayOneShot(piratVersektSound);
		Vector3 explodePos = explode.transform.position;
		explodePos.x = pirat.transform.position.x;
		explode.transform.position = explodePos;
		explodePos = explode.transform.position;
		explodePos.z = pirat.transform.position.z;
		explode.transform.position = explodePos;
		explode.particleEmitter.enabled = true;
		Vector3 fogPos = fog.transform.position;
		fogPos.x = pirat.transform.position.x;
		fog.transform.position = fogPos;
		fogPos = fog.transform.position;
		fogPos.z = pirat.transform.position.z;
		fog.transform.position = fogPos;
		// Disabling boyFog stops it from pulling the fog towards the Player while the fog marks
		// the pirat's spot.
		fog.GetComponent<boyFog>().enabled = false;
		fog.particleEmitter.enabled = true;
		fog.particleEmitter.emit = true;
		fog.particleEmitter.maxEnergy = 3;
		fog.particleEmitter.maxEmission = 100;
		Destroy(monster);
		Destroy(monsterStop);
		yield return new WaitForSeconds(4);
		explode.particleEmitter.emit = false;
		fog.particleEmitter.emit = false;
		yield return new WaitForSeconds(3);
		Destroy(fog);
		Destroy(explode);
		Destroy(GetComponent<piratSeegang>());
		Destroy(piratGr);
		// Removing this component together with piratGr ends Update's per-frame sinking.
		Destroy(GetComponent<piratGetroffen>());
	}

	public virtual void Update()
	{
		Vector3 piratGrPos = piratGr.transform.position;
		piratGrPos.y = piratGr.transform.position.y - 0.00024f;
		piratGr.transform.position = piratGrPos;
	}

	public virtual void Main()
	{
	}
}
