/*
 * Freezes scaled game time by setting the time scale to zero as soon as this component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
	public virtual void Start()
	{
		Time.timeScale = 0;
	}

	public virtual void Main()
	{
	}
}
