/*
 * An options popup that shows and flips the music and sound-effect mute settings, saving each to
 * PlayerPrefs as 1 or 0 under the same keys the other sound popups use. Its toggle properties read
 * and write PopupOptionController's static flags, so a change made here is seen by the other
 * popups. Back returns to whichever screen opened it, as recorded in OptionsManager.screenGame,
 * and destroys this object.
 */
using UnityEngine;

public class OptionGenreController : MonoBehaviour {

	public GameObject objBack;
	public GameObject objMainMenu;
	public GameObject objFbConnect;
	public GameObject objBGM;
	public GameObject objSFX;
	public GameObject objOffSfx;
	public GameObject objOffBgm;
	public GameObject objQuitConfirmation;
	// One flag for every sound popup: OptionsManager loads it from PlayerPrefs at start.
	public static bool toggleSfxVol { get { return PopupOptionController.toggleSfxVol; } set { PopupOptionController.toggleSfxVol = value; } }
	public static bool toggleBgmVol { get { return PopupOptionController.toggleBgmVol; } set { PopupOptionController.toggleBgmVol = value; } }
	public static string CURRENT_TOGGLE_BGM = "CurrentToggleBGM";
	public static string CURRENT_TOGGLE_SFX = "CurrentToggleSFX";

	void Start () {
		// A saved key wins, and the shared flag is only the fallback when the key is absent; true
		// means muted, so the off icon is shown.
		if (BoolPrefs.GetBool (CURRENT_TOGGLE_BGM, toggleBgmVol)) {
			objOffBgm.SetActive(true);
		} else {
			objOffBgm.SetActive(false);
		}
		
		if (BoolPrefs.GetBool (CURRENT_TOGGLE_SFX, toggleSfxVol)) {
			objOffSfx.SetActive(true);
		} else {
			objOffSfx.SetActive(false);
		}
	}
	
	public void QuitGame()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		objQuitConfirmation.SetActive(true);
	}

	public void Back()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		// screenGame is true when the popup was opened from the game screen. There Time.timeScale
		// is reset to 1 so game time runs again; otherwise the genre screen's option button is
		// moved instead.
		if (SingletonMonoBehaviour<OptionsManager>.Instance.screenGame) {
			GameManager.GetInst ().objOption.transform.SetLocalPositionX (-700f);
			Time.timeScale = 1;
		} else {
			GenreManager.GetInst ().objOptionbutton.transform.SetLocalPositionX(-700f);
		}
		Destroy (gameObject);
	}

	public void FbConnect()
	{
		Debug.Log ("FBconnect");
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
	}
	
	public void Twit()
	{
		Debug.Log ("Twitter");
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
	}
	
	public void MainMenu()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		Time.timeScale = 1;
		SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenMenu ();
	}
	
	public void BGM()
	{
		// The flag, saved key, icon and mute state are set together, so after each tap they agree
		// and a second tap undoes the first.
		if (toggleBgmVol) {
			BoolPrefs.SetBool (CURRENT_TOGGLE_BGM, false);
			toggleBgmVol = false;
			objOffBgm.SetActive(false);
			SoundManager.MuteMusic (false);
		}
		else if (!toggleBgmVol) {
			BoolPrefs.SetBool (CURRENT_TOGGLE_BGM, true);
			toggleBgmVol = true;
			objOffBgm.SetActive(true);
			SoundManager.MuteMusic (true);
		}
	}

	public void SFX()
	{
		if (toggleSfxVol) {
			toggleSfxVol = false;
			SoundManager.MuteSFX (false);
			BoolPrefs.SetBool (CURRENT_TOGGLE_SFX, false);
			objOffSfx.SetActive(false);
			
		} else if (!toggleSfxVol) {
			toggleSfxVol = true;
			SoundManager.MuteSFX (true);
			BoolPrefs.SetBool (CURRENT_TOGGLE_SFX, true);
			objOffSfx.SetActive(true);
		}
	}
	
	public static class BoolPrefs
	{
		public static void SetBool( string name, bool booleanValue )
		{
			PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
		}
		
		public static bool GetBool( string name )
		{
			// Only a stored 1 reads as true; a missing key reads as 0 and so as false.
			return PlayerPrefs.GetInt(name) == 1;
		}
		
		public static bool GetBool( string name, bool defaultValue )
		{
			if(PlayerPrefs.HasKey(name)) {
				return GetBool(name);
			}
			return defaultValue;
		}
	}

}
