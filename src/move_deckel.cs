/*
 * Moves the children of the object tagged "deckelGr" onto the same-named children of the level's
 * cloned target-location object. It then destroys any child left with x below -0.15.
 */
using UnityEngine;

[System.Serializable()]
public class move_deckel : MonoBehaviour {
	
	GameObject targetLoc;
	GameObject sourceGeo;
	
	Transform targetX;
	Transform sourceX;
	
	public void Start(){
		targetLoc = GameObject.Find("targetLocLevel" + Application.loadedLevel.ToString() + "(Clone)");
		sourceGeo = GameObject.FindGameObjectWithTag("deckelGr");
		
		foreach (Transform source in sourceGeo.transform){
			foreach (Transform target in targetLoc.transform){
				targetX = target;
				sourceX = source;
				if(targetX.name == sourceX.name){ 
					// The child sits 0.0006 higher on y than its target, unlike in the other
					// movers, which copy the position exactly; e.g. a target at y 0.02 puts the
					// child at 0.0206.
					sourceX.position = targetX.position+new Vector3(0.0f,0.0006f,0.0f); 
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
