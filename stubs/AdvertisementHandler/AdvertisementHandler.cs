// Stand-in for the ad plug-in. There is no ad network here: it logs what the banner does.
using UnityEngine;

public static class AdvertisementHandler
{
	public enum AdvSize { BANNER }
	public enum AdvOrientation { HORIZONTAL }
	public enum Position { BOTTOM, CENTER_HORIZONTAL }
	public enum AnimationInType { SLIDE_IN_LEFT }
	public enum AnimationOutType { FADE_OUT }
	public enum LevelOfDebug { LOW }

	public static void Instantiate(string unitId, AdvSize size, AdvOrientation orientation, Position vertical, Position horizontal,
		bool test, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug debug)
	{
		Debug.Log("Ads banner set up: " + size + " " + vertical + " " + horizontal);
	}

	public static void EnableAds()
	{
		Debug.Log("Ads enabled");
	}

	public static void ShowAds()
	{
		Debug.Log("Ads banner shown");
	}

	public static void HideAds()
	{
		Debug.Log("Ads banner hidden");
	}
}
