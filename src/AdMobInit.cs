using UnityEngine;

/// <summary>
/// Creates one bottom banner sized from the physical screen diagonal; the slide banner is a
/// separate call.
/// </summary>
public class AdMobInit : MonoBehaviour {

	//enables different banner positions
	public bool isTablet,bigTablet,SlideCheck;
	
	//Device Screen details
	private float screenWidthDPI,screenHeightDPI;
	private double size;

	public void Awake()
	{
		//is the message open
		SlideCheck = GetComponent<SlideMenuLevel>().menu;
		//initializes Admob and stuff
		MyAdmobInit();
		//sets the banner and the position
		MyAdmobAdSelect();
	}
	
	//tells the app what devices will be display Test ads
	public void MyAdmobInit()
	{
		//Checks if the Gamer is using a tablet(size>6)
		screenWidthDPI = Screen.width / Screen.dpi;
		screenHeightDPI = Screen.height / Screen.dpi;
		// Diagonal in inches from pixels over dpi; 6 inches or more counts as a tablet. A dpi of 0
		// gives infinity and so a tablet.
		size = Mathf.Sqrt(Mathf.Pow(screenWidthDPI,2)+Mathf.Pow(screenHeightDPI,2));
	if(size<6)
		{isTablet=false;}
		else{isTablet=true;}
		
		//init AdMob /put in your Publisher ID
		AdMobAndroid.init( "YOUR_ADMOB_PUBLISHER_ID" );
		//test Device List
		AdMobAndroid.setTestDevices( new string[] { "YOUR_TEST_DEVICE_ID"} );
	}
	
	//Banner positions for mobiles and Tablets
	public void MyAdmobAdSelect()
	{
		if(isTablet==true)
		{
			
			// The 728x90 banner needs at least 728 pixels in both width and height.
			if(Screen.width >=728 && Screen.height>=728)
			{
			//Banner Case 3
				AdMobAndroid.createBanner( "YOUR_AD_UNIT_ID_BANNER_728_90", AdMobAndroidAd.BANNER_728_90, AdMobAdPlacement.BOTTOM_CENTER );
				bigTablet=true;
			}
			else
			{
			//Banner Case 2
				AdMobAndroid.createBanner( "YOUR_AD_UNIT_ID_BANNER_468_60", AdMobAndroidAd.BANNER_468_60, AdMobAdPlacement.BOTTOM_CENTER );
				bigTablet=false;
			}
		}
		else
		{
			//Banner Case 1
			AdMobAndroid.createBanner( "YOUR_AD_UNIT_ID_BANNER_320_50", AdMobAndroidAd.BANNER_320_50, AdMobAdPlacement.BOTTOM_CENTER );
		}
		
		
	}

public void MySlideAd()
	{
//Banner Case 4
AdMobAndroid.createBanner( "YOUR_AD_UNIT_ID_SLIDE_BANNER", AdMobAndroidAd.BANNER_300_250, AdMobAdPlacement.TOP_CENTER );

// Passing false shows the banner.
AdMobAndroid.hideBanner(false);
		
	}


}
