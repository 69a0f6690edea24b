/*
 * Every frame, rocks the pirat about a tilted axis through its own position and sets its height to
 * piratGr's height plus a small sine wave.
 */
using System;
using UnityEngine;

[Serializable]
public class piratSeegang : MonoBehaviour
{
	private GameObject pirat;

	private GameObject piratGr;

	public virtual void Start()
	{
		pirat = GameObject.FindGameObjectWithTag("pirat");
		piratGr = GameObject.FindGameObjectWithTag("piratGr");
	}

	public virtual void Update()
	{
		float wave = Mathf.Sin(Time.timeSinceLevelLoad) * 0.02f;
		pirat.transform.RotateAround(pirat.transform.position, new Vector3(1, 0.2f, 1), 0.08f * Mathf.Sin(Time.timeSinceLevelLoad));
		// The wave adds at most 0.1 × 0.02 = 0.002 above or below piratGr's height.
		float piratY = 0.1f * wave + piratGr.transform.position.y;
		Vector3 piratPos = pirat.transform.position;
		piratPos.y = piratY;
		pirat.transform.position = piratPos;
	}

	public virtual void Main()
	{
	}
}
