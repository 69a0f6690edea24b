/*
 * Marks its game object to survive scene loads, making the call in both Awake and Start.
 */
using UnityEngine;

[System.Serializable()]
public class dontDestroyOnLoad : MonoBehaviour {
	public void Awake () {
		DontDestroyOnLoad (gameObject);
	}
	public void Start () {
		DontDestroyOnLoad (gameObject);
	}
}
