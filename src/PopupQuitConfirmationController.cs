/*
 * Yes quits the application, while No only deactivates the dialog so the same object can be shown
 * again.
 */
using UnityEngine;

public class PopupQuitConfirmationController : MonoBehaviour {

	public void Yes()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		Application.Quit();
	}
	
	public void No()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		gameObject.SetActive(false);
	}
}
