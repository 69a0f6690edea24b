/*
 * On start, enables this object's GUIText and shows a notice that a pro version is not available.
 */
using UnityEngine;

public class GoProVersion : MonoBehaviour {
	
	void Start () {
		GetComponent<GUIText>().enabled=true;
		guiText.text = " Pro Version - not available  at the moment";
	}
	

}
