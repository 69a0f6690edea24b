/*
 * Drives the pirat and monster sequence from the collisions and triggers of the object it sits on.
 * Start finds scene objects by tag and by path under the level's targetLocLevel clone, and stores
 * four lid positions, raised by 0.01, as drop spots for the fog. Hitting schale resets the monster
 * and hands control from aa to t. Entering the monster trigger brings the pirat up and starts the
 * chase, and entering monsterstop halts it. Touching the pirat while the Player is high enough
 * enables piratGetroffen and removes this component.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class kugelFuerPirat : MonoBehaviour
{
	private GameObject monster;

	private GameObject monsterstop;

	private GameObject monsterdeckel;

	private GameObject boy;

	private GameObject player;

	private GameObject fog;

	private GameObject monsterStart;

	public AudioClip piratSinktSound;

	public AudioClip geistTauchtAuf;

	public AudioClip piratTauchtAufSound;

	public AudioClip monsterStopSound;

	public Vector3[] fogPosArr;

	private GameObject fogPos1;

	private GameObject fogPos2;

	private GameObject fogPos3;

	private GameObject fogPos4;

	private int arrSize;

	public virtual void Start()
	{
		monster = GameObject.FindGameObjectWithTag("monster");
		monsterstop = GameObject.FindGameObjectWithTag("monsterstop");
		monsterdeckel = GameObject.Find("deckel_cyl0");
		boy = GameObject.FindGameObjectWithTag("boy");
		player = GameObject.FindGameObjectWithTag("Player");
		fog = GameObject.FindGameObjectWithTag("fog");
		// The path includes the level index, so level 3 looks under targetLocLevel3(Clone). Here
		// deckel_cyl0 is the monster's start point, and cyl1 to cyl4 are the fog spots.
		monsterStart = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)/deckel_cyl0");
		fogPos1 = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)/deckel_cyl1");
		fogPos2 = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)/deckel_cyl2");
		fogPos3 = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)/deckel_cyl3");
		fogPos4 = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)/deckel_cyl4");
		Vector3 fogY = new Vector3(0, 0.01f, 0);
		fogPosArr = new Vector3[4];
		fogPosArr[0] = fogPos1.transform.position + fogY;
		fogPosArr[1] = fogPos2.transform.position + fogY;
		fogPosArr[2] = fogPos3.transform.position + fogY;
		fogPosArr[3] = fogPos4.transform.position + fogY;
		// Range excludes its max, so arrSize 4 draws from all four lid positions.
		arrSize = 4;
		fog.transform.position = fogPosArr[UnityEngine.Random.Range(0, arrSize)];
	}

	/// <summary>
	/// Because this handler returns IEnumerator, Unity runs it as a coroutine, which lets it wait
	/// before acting.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision other)
	{
		// A lid other than the monster's own one disappears 1.5 seconds after being hit, but only
		// while the monster's collider is solid, which is while the chase is running.
		if (other.gameObject.tag == "deckel" && other.gameObject != monsterdeckel)
		{
			if (!monster.collider.isTrigger)
			{
				yield return new WaitForSeconds(1.5f);
				other.gameObject.collider.enabled = false;
				other.gameObject.renderer.enabled = false;
			}
		}
		else if (other.gameObject.tag == "schale")
		{
			fog.particleEmitter.emit = false;
			fog.collider.enabled = false;
			fog.transform.position = fogPosArr[UnityEngine.Random.Range(0, arrSize)];
			monsterstop.renderer.enabled = false;
			monsterstop.collider.enabled = false;
			// Turning the monster back into a trigger also stops monster_follow from moving it,
			// because its Update only chases while the collider is solid.
			monster.collider.isTrigger = true;
			Vector3 monsterPos = monster.transform.position;
			monsterPos.x = monsterStart.transform.position.x;
			monster.transform.position = monsterPos;
			monsterPos = monster.transform.position;
			monsterPos.z = monsterStart.transform.position.z;
			monster.transform.position = monsterPos;
			monsterPos = monster.transform.position;
			monsterPos.y = -0.009f;
			monster.transform.position = monsterPos;
			monster.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
			// The sinking sound and the switch from aa to t happen only when aa is enabled, so a
			// repeated hit does not replay them.
			if (boy.GetComponent<aa>().enabled)
			{
				audio.PlayOneShot(piratSinktSound);
				boy.GetComponent<aa>().enabled = false;
				boy.GetComponent<t>().enabled = true;
			}
			// The fog collider stays off for as long as the fog's particle lifetime before it can
			// be touched again.
			yield return new WaitForSeconds(fog.particleEmitter.maxEnergy);
			fog.collider.enabled = true;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "pirat")
		{
			// When the Player is below -0.01, this case is skipped and the checks below still run
			// for the same collider.
			if (player.transform.position.y >= -0.01f)
			{
				boy.GetComponent<piratGetroffen>().enabled = true;
				Destroy(this);
				return;
			}
		}
		if (other.gameObject.tag == "monster")
		{
			// This height test reads this object's own position, not the Player's.
			if (transform.position.y > -0.01f)
			{
				Vector3 monsterPos = monster.transform.position;
				// Lifting the monster to 0.01, enabling monster_follow and making the monster's
				// collider solid together start the chase.
				monsterPos.y = 0.01f;
				monster.transform.position = monsterPos;
				fog.particleEmitter.emit = false;
				fog.transform.position = fogPosArr[UnityEngine.Random.Range(0, arrSize)];
				boy.GetComponent<aa>().enabled = true;
				monsterstop.renderer.enabled = true;
				monsterstop.collider.enabled = true;
				audio.PlayOneShot(piratTauchtAufSound);
				audio.PlayOneShot(geistTauchtAuf);
				monster.GetComponent<monster_follow>().enabled = true;
				monster.collider.isTrigger = false;
				return;
			}
		}
		if (other.gameObject.tag == "monsterstop")
		{
			audio.PlayOneShot(monsterStopSound);
			monster.GetComponent<monster_follow>().enabled = false;
			monster.collider.isTrigger = true;
			fog.gameObject.particleEmitter.emit = false;
			// As in the schale case, the fog jumps to a random lid position, which may be the same
			// spot as before.
			fog.transform.position = fogPosArr[UnityEngine.Random.Range(0, arrSize)];
		}
	}

	public virtual void Main()
	{
	}
}
