/*
 * Handles the main menu buttons. It shows or hides a lock depending on the free flag, starts
 * practice mode or opens the genre list, then destroys the menu screen; it also opens settings and
 * an external store page. Practice runs through GameManager with the "Questions" table as its
 * genre.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{

	public GameObject objScreenMenu;

	public bool isFreeVersion;

	public GameObject objPurchase;

	public GameObject objRedLock;

	/// <summary>
	/// Passed to GetTypeGenre as the genre, so practice reads the Questions table and its
	/// Dynamic-prefixed record table.
	/// </summary>
	private string endlessMode = "Questions";

	void Start() 
	{
		if(isFreeVersion) {
			objRedLock.SetActive (true);
		}	else {
			objRedLock.SetActive (false);
		}
	}

	/// <summary>
	/// The free version only shows the purchase object; the full version starts practice.
	/// </summary>
	public void AnchorEndlessMode()
	{	
		if(isFreeVersion) {
			objPurchase.SetActive(true);
		} else {
			// isPractice must be set before GetTypeGenre, which reads it while setting up the
			// round.
			GameManager.GetInst().isPractice = true;
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGame();
			SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxUIButton");
			GameManager.GetInst().GetTypeGenre(endlessMode);	
			Destroy(objScreenMenu);
		}
	}

	public void AnchorMoreApps()
	{
		AnalyticsManagerController.SendEvent("MoreApps",  "MenuClick", "ScreenMenu");
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxUIButton");
		string moreAppsUrl = "";
		// Every platform branch assigns the same link.
		if( Application.platform == RuntimePlatform.Android )
		{
			
			moreAppsUrl= "https://play.google.com/store/apps/details?id=com.example.moreapps";

		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			moreAppsUrl= "https://play.google.com/store/apps/details?id=com.example.moreapps";
		}
		else if (Application.platform == RuntimePlatform.WP8Player)
		{
			moreAppsUrl= "https://play.google.com/store/apps/details?id=com.example.moreapps";
		}
		else if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer)
		{
			moreAppsUrl= "https://play.google.com/store/apps/details?id=com.example.moreapps";
		}
		Application.OpenURL(moreAppsUrl);
	}

	public void AnchorSettings()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxUIButton");
		SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopupSettings();
	}

	public void AnchorStartButton()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxUIButton");
		SingletonMonoBehaviour<ScreenManager>.Instance.ShowGenreList();
		// Passes the free flag on to the genre list's manager before the menu is destroyed.
		GenreManager.GetInst().isFreeVersion = isFreeVersion;
		// PlayerPrefs.GetInt returns 0 for a missing key, so the tutorial shows until a nonzero
		// value is stored.
		int savedFirstRun = PlayerPrefs.GetInt("savedFirstRun");
		if(savedFirstRun == 0) {
			SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopupGenreTutorial();
		}
		Destroy(objScreenMenu);
	}
}
