/*
 * A settings popup that, on start, shows the saved music and sound-effect mute states and applies
 * them to SoundManager. Each tap then toggles one of them and saves 1 or 0 to PlayerPrefs. The
 * toggle properties forward to PopupOptionController's static flags, so muting here is shared with
 * the other option popups. Back destroys the popup.
 */
using UnityEngine;

public class SettingsController : MonoBehaviour {
	
	public GameObject objBack;
	public GameObject objDisableBGM;
	public GameObject objDisableSFX;
	// One flag for every sound popup: OptionsManager loads it from PlayerPrefs at start.
	public static bool toggleSfxVol { get { return PopupOptionController.toggleSfxVol; } set { PopupOptionController.toggleSfxVol = value; } }
	public static bool toggleBgmVol { get { return PopupOptionController.toggleBgmVol; } set { PopupOptionController.toggleBgmVol = value; } }
	public static string CURRENT_TOGGLE_BGM = "CurrentToggleBGM";
	public static string CURRENT_TOGGLE_SFX = "CurrentToggleSFX";
	
	void Start () {
		// A stored key overrides the shared flag; when no key is saved, the flag decides.
		if (BoolPrefs.GetBool (CURRENT_TOGGLE_BGM, toggleBgmVol)) {
			objDisableBGM.SetActive(true);
			SoundManager.MuteMusic (true);
		} else {
			objDisableBGM.SetActive(false);
			SoundManager.MuteMusic (false);
		}
		
		if (BoolPrefs.GetBool (CURRENT_TOGGLE_SFX, toggleSfxVol)) {
			SoundManager.MuteSFX (true);
			objDisableSFX.SetActive(true);
		} else {
			SoundManager.MuteSFX (false);
			objDisableSFX.SetActive(false);
		}
	}
	
	public void Back()
	{
		// Destroy takes effect at the end of the frame, so the call below still runs.
		Destroy (gameObject);
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
	}

	public void BGMButo()
	{
		// Each branch sets the flag, saved key, icon and mute state together, so a second tap
		// undoes the first.
		if (toggleBgmVol) {
			BoolPrefs.SetBool (CURRENT_TOGGLE_BGM, false);
			toggleBgmVol = false;
			objDisableBGM.SetActive(false);
			SoundManager.MuteMusic (false);
		}
		else if (!toggleBgmVol) {
			BoolPrefs.SetBool (CURRENT_TOGGLE_BGM, true);
			toggleBgmVol = true;
			objDisableBGM.SetActive(true);
			SoundManager.MuteMusic (true);
		}
	}
	
	public void SFXbuto()
	{
		if (toggleSfxVol) {
			toggleSfxVol = false;
			SoundManager.MuteSFX (false);
			BoolPrefs.SetBool (CURRENT_TOGGLE_SFX, false);
			objDisableSFX.SetActive(false);
			
		} else if (!toggleSfxVol) {
			toggleSfxVol = true;
			SoundManager.MuteSFX (true);
			BoolPrefs.SetBool (CURRENT_TOGGLE_SFX, true);
			objDisableSFX.SetActive(true);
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
