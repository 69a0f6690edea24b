/*
 * Places each child of the object named "level" on the same-named child of the current level's
 * cloned target-location object, copying position, rotation and scale. Afterwards, any child whose
 * x lies left of -0.15 is destroyed.
 */
using UnityEngine;

[System.Serializable()]
public class move_and_destroy : MonoBehaviour {
	
	GameObject targetLoc;
	GameObject sourceGeo;
	
	Transform targetX;
	Transform sourceX;
	GameObject startX;
	GameObject star;
	
	public void Awake () {
		// Awake runs before Start, so the tag is in place before the Start methods run.
		startX = GameObject.Find("StartLocation");
		startX.tag = "start";
	}
	
	public void Start(){
		// The name is built from the scene index, e.g. scene 3 looks for "targetLocLevel3(Clone)";
		// the suffix is the one Unity gives instantiated copies.
		targetLoc = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)");
		sourceGeo = GameObject.Find("level");
		
		foreach (Transform source in sourceGeo.transform){
			foreach (Transform target in targetLoc.transform){
				targetX = target;
				sourceX = source;
				if(targetX.name == sourceX.name){ 
					sourceX.position = targetX.position; 
					sourceX.rotation = targetX.rotation;
					sourceX.localScale = targetX.localScale;
				}
			}
			GameObject childX = sourceX.gameObject;
			
			// The test uses the position after any move, so a child placed at a target with x
			// below -0.15 is removed too.
			if (childX.transform.position.x < -0.15f) {
				Destroy(childX);
			}
			
		}
	}
}
