/*
 * Sets up a bottom-centred banner through AdvertisementHandler once at Start, then offers Show and
 * Hide so other scene scripts can toggle it through the singleton Instance.
 */
using UnityEngine;

public class AdsManager : SingletonMonoBehaviour<AdsManager> {
	// Use this for initialization
	void Start () {
		// Configuration has to come before EnableAds; the arguments fix size, orientation, anchor,
		// in and out animations and debug level.
		AdvertisementHandler.Instantiate("YOUR_AD_UNIT_ID", 
		                                 AdvertisementHandler.AdvSize.BANNER, 
		                                 AdvertisementHandler.AdvOrientation.HORIZONTAL, 
		                                 AdvertisementHandler.Position.BOTTOM, 
		                                 AdvertisementHandler.Position.CENTER_HORIZONTAL, 
		                                 false, 
		                                 AdvertisementHandler.AnimationInType.SLIDE_IN_LEFT, 
		                                 AdvertisementHandler.AnimationOutType.FADE_OUT, 
		                                 AdvertisementHandler.LevelOfDebug.LOW);	
		AdvertisementHandler.EnableAds();
	}
	
	public void Show() {
		Debug.Log ("ShowAd");
		AdvertisementHandler.ShowAds();
	}
	
	public void Hide() {
		Debug.Log ("HideAd");
		AdvertisementHandler.HideAds();
	}
}
