/*
 * Writes the build's total scene count into four saved progress keys when the object starts;
 * PlayerPrefs keeps them across sessions.
 */
using UnityEngine;

[System.Serializable()]
public class UnlocKAllLevels : MonoBehaviour {
	public void Start () {
		PlayerPrefs.SetInt("level", Application.levelCount);
		PlayerPrefs.SetInt("glevel", Application.levelCount);
		PlayerPrefs.SetInt("blevel", Application.levelCount);
		PlayerPrefs.SetInt("elevel", Application.levelCount);
	}
}
