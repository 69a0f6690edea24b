/*
 * Moves each child of the object tagged "boy" onto the same-named child of the current level's
 * cloned target-location object, taking its position, rotation and scale. Children that end up
 * with x below -0.15 are destroyed.
 */
using UnityEngine;

[System.Serializable()]
public class move_boyGroup : MonoBehaviour {
	
	GameObject targetLoc;
	GameObject sourceGeo;
	
	Transform targetX;
	Transform sourceX;
	
	public void Start(){
		targetLoc = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)");
		sourceGeo = GameObject.FindGameObjectWithTag("boy");
		
		foreach (Transform source in sourceGeo.transform){
			foreach (Transform target in targetLoc.transform){
				targetX = target;
				sourceX = source;
				// Names must match exactly; a child with no match keeps its current position.
				if(targetX.name == sourceX.name){ 
					sourceX.position = targetX.position; 
					sourceX.rotation = targetX.rotation;
					sourceX.localScale = targetX.localScale;
				}
			}
			GameObject childX = sourceX.gameObject;
			
			if (childX.transform.position.x < -0.15f) {
				Destroy(childX);
			}
			
		}
	}
}
