/*
 * Removes a fixed set of saved PlayerPrefs keys once at start, then destroys its own game object.
 */
using UnityEngine;

[System.Serializable()]
public class deleteOldPlayerPrefs : MonoBehaviour {
	public int i = 0;
	public int j = 0;
	
	public void Start(){
		
		PlayerPrefs.DeleteKey("eulaAccept");
		PlayerPrefs.DeleteKey("achiId");
		PlayerPrefs.DeleteKey("lbId");
		i = 0;
		// Deletes "0Local Highscore1" through "3Local Highscore19": i runs 0 to 3 and j runs 1 to
		// 19, giving 76 keys.
		while (i < 4){
			for(j = 1; j < 20; j++){
				PlayerPrefs.DeleteKey(i+"Local Highscore" + j);
			}
			i++;
		}
		
		Destroy(gameObject);
	}
	public void update (){}
}
