/*
 * Hides the object tagged ziel at startup and makes its collider a trigger. sternAn later reverses
 * both.
 */
using System;
using UnityEngine;

[Serializable]
public class sternStartPirat : MonoBehaviour
{
	private GameObject stern;

	public virtual void Start()
	{
		stern = GameObject.FindGameObjectWithTag("ziel");
		stern.renderer.enabled = false;
		stern.collider.isTrigger = true;
	}

	public virtual void Main()
	{
	}
}
