/*
 * Stores the option button in GameManager and opens the option popup, pausing the game.
 */
using UnityEngine;

public class OptionScript : MonoBehaviour
{
	public GameObject objOptionClick;
	void Start() {
		GameManager.GetInst().objOption = objOptionClick; 
	}
	public void Options() 
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxUIButton");
		objOptionClick.transform.SetLocalPositionX(-0.1812134f);
		SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopupOption();
		SingletonMonoBehaviour<OptionsManager>.Instance.screenGame = true;
		// timeScale 0 stops the panda's deltaTime-based movement while the popup is open.
		Time.timeScale = 0;
	}
}
