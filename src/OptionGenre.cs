/*
 * Registers the genre screen's option button with GenreManager and, when it is tapped, shifts it,
 * opens the genre options popup and marks the genre screen as current.
 */
using UnityEngine;

public class OptionGenre : MonoBehaviour {


	public GameObject objOptionClick;

	void Awake()
	{
		GenreManager.GetInst().objOptionbutton = objOptionClick;
	}

	public void Options()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		objOptionClick.transform.SetLocalPositionX(-0.1812134f);
		SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopupOptionGenre ();
		SingletonMonoBehaviour<OptionsManager>.Instance.screenGame = false;
	}
}
