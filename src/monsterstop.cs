/*
 * Hides this object and disables its collider at startup, until another script turns them back on.
 */
using System;
using UnityEngine;

[Serializable]
public class monsterstop : MonoBehaviour
{
	public virtual void Start()
	{
		collider.enabled = false;
		renderer.enabled = false;
	}

	public virtual void Main()
	{
	}
}
