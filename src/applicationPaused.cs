/*
 * Sets timeScale to 0 on an application pause event if paused is checked.
 */
using UnityEngine;

[System.Serializable]
public class applicationPaused : MonoBehaviour {

	public bool paused;

	void OnApplicationPause () {
		if(paused) Time.timeScale=0;
	}
}
