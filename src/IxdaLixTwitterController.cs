/*
 * Initializes the Twitter plugin on awake; on click it plays a button sound, then either opens the
 * login dialog or posts a fixed status if already logged in.
 */
using UnityEngine;

public class IxdaLixTwitterController : MonoBehaviour {
	private void Awake() {
		TwitterCombo.init("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET");
	}

	private void OnClick() {
		print("pressed");
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxUIButton");
		if (!TwitterCombo.isLoggedIn()) {
			TwitterCombo.showLoginDialog();
		} else if (TwitterCombo.isLoggedIn()) {
			TwitterCombo.postStatusUpdate("Hi friends! I'm playing this game to learn English! Come play with me!");
		}
	}
}
