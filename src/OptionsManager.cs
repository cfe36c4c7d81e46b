/*
 * Loads the shared mute flags from PlayerPrefs in Awake, where a missing key gives false. Start
 * then applies them to SoundManager, so the saved mute state holds from launch.
 */
using UnityEngine;

public class OptionsManager : SingletonMonoBehaviour<OptionsManager> {

	public bool screenGame = false;

	void Awake(){

		PopupOptionController.toggleBgmVol = PopupOptionController.BoolPrefs.GetBool (PopupOptionController.CURRENT_TOGGLE_BGM);
		PopupOptionController.toggleSfxVol = PopupOptionController.BoolPrefs.GetBool (PopupOptionController.CURRENT_TOGGLE_SFX);

	}
	void Start () {
		
		// The fallback is the flag just loaded in Awake, so both paths yield the stored value.
		if (PopupOptionController.BoolPrefs.GetBool (PopupOptionController.CURRENT_TOGGLE_BGM, PopupOptionController.toggleBgmVol)) {
			SoundManager.MuteMusic (true);
		} else {
			SoundManager.MuteMusic (false);
		}
		
		if (PopupOptionController.BoolPrefs.GetBool (PopupOptionController.CURRENT_TOGGLE_SFX, PopupOptionController.toggleSfxVol)) {
			SoundManager.MuteSFX (true);
		} else {
			SoundManager.MuteSFX (false);
		}
	}


}
