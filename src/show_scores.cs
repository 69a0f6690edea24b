/*
 * Shows the seconds since the scene loaded after the label text in this object's GUIText,
 * refreshed every frame.
 */
using UnityEngine;

[System.Serializable()]
public class show_scores : MonoBehaviour {
	public void Update() {
		guiText.text = "Mein Highscore" + Time.timeSinceLevelLoad;
	}
}
