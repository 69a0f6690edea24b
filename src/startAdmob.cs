using UnityEngine;

public class startAdmob : MonoBehaviour {

/// <summary>
/// Runs every frame so a banner shown elsewhere stays hidden while this is active.
/// </summary>
public void Update()
{
//hides the banner
	AdMobAndroid.hideBanner(true);
	
}

}
