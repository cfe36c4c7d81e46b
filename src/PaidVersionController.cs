/*
 * Handles a two-button prompt. Yes opens a store page chosen by the running platform through
 * Application.OpenURL, and No hides the prompt's own object.
 */
using UnityEngine;

public class PaidVersionController : MonoBehaviour
{

	public void Yes()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		string url = System.String.Empty;

		switch(Application.platform)
		{
			case RuntimePlatform.Android:

				url = "https://play.google.com/store/apps/details?id=com.ixdalix.lostpandapaid";

				break;
			case RuntimePlatform.IPhonePlayer:
				break;
			case RuntimePlatform.OSXPlayer:
				break;
			case RuntimePlatform.WindowsPlayer:
				break;

		}

		Application.OpenURL(url);


	}

	public void No()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		gameObject.SetActive(false);
	}

}
