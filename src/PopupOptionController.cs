/*
 * The main options popup, owning the static music and sound-effect mute flags that the other
 * option and settings popups forward to. It shows off icons from PlayerPrefs and toggles muting
 * with each tap. Besides the quit and main-menu buttons, it can restart the current genre's game
 * or return to the screen that opened it. Closing destroys objPopupOpt, the popup's root, rather
 * than this component's own object.
 */
using UnityEngine;

public class PopupOptionController : MonoBehaviour {
	
	public GameObject objBack;
	public GameObject objMainMenu;
	public GameObject objFbConnect;
	public GameObject objBGM;
	public GameObject objSFX;
	public GameObject objOffSfx;
	public GameObject objOffBgm;
	public GameObject objQuitConfirmation;
	public GameObject objPopupOpt;
	/// <summary>
	/// True means muted, and OptionsManager.Awake overwrites both flags from PlayerPrefs.
	/// </summary>
	public static bool toggleSfxVol = false;
	public static bool toggleBgmVol = false;
	public static string CURRENT_TOGGLE_BGM = "CurrentToggleBGM";
	public static string CURRENT_TOGGLE_SFX = "CurrentToggleSFX";
	
	void Start () {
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

		// Unity gives instantiated copies a (Clone) suffix. The genre-screen copy keeps its
		// position, while other copies are placed at a height chosen by isFreeVersion.
		if (this.gameObject.name == "PopupOptionGenre(Clone)") {
			return;
		}

		if (GenreManager.GetInst().isFreeVersion) {
			this.gameObject.transform.SetLocalPositionY(0f);
		}else{
			this.gameObject.transform.SetLocalPositionY(-95.54846f);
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
		// From the game screen, time scale goes back to 1 and the game's option button is moved;
		// from the genre screen, the button that OptionGenre registered is moved instead.
		if (SingletonMonoBehaviour<OptionsManager>.Instance.screenGame) {
			GameManager.GetInst ().objOption.transform.SetLocalPositionX(-700f);
			Time.timeScale = 1;
		} else {
			GenreManager.GetInst ().objOptionbutton.transform.SetLocalPositionX(-700f);
		}
		Destroy (objPopupOpt);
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
	
	public void restart()
	{
		// Unity destroys the object at the end of the frame, so the calls below still run.
		Destroy (objPopupOpt);
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		if (GenreManager.GetInst().isFreeVersion) {
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGameFreeVersion ();
		}else{
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGame ();
		}
		// Reloads the genre stored in GameManager.GenreUsed after switching to the paid or free
		// game screen.
		GameManager.GetInst().GetTypeGenre (GameManager.GetInst().GenreUsed);
	}
	
	public void MainMenu()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		Time.timeScale = 1;
		SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenMenu ();
	}

	public void BGM()
	{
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
			// A stored 1 reads as true; any other stored value, or a missing key, reads as false.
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
