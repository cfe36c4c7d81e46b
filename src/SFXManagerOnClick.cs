/*
 * Plays the shared button click sound whenever this object is clicked.
 */
using UnityEngine;

public class SFXManagerOnClick : MonoBehaviour {
	private void OnClick() {
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayClick();
	}
}
