/*
 * Shows the object tagged ziel, makes its collider solid and starts this object's audio source.
 */
using System;
using UnityEngine;

[Serializable]
public class sternAn : MonoBehaviour
{
	private GameObject stern;

	public AudioClip sternSound;

	public virtual void Start()
	{
		stern = GameObject.FindGameObjectWithTag("ziel");
		stern.renderer.enabled = true;
		stern.collider.isTrigger = false;
		audio.Play();
	}

	public virtual void Main()
	{
	}
}
