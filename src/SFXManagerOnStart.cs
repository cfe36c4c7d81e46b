/*
 * Plays the inspector-named sound effect once when the object starts.
 */
using UnityEngine;

public class SFXManagerOnStart : MonoBehaviour {
	public string sfxName;

	private void Start() {
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect(this.sfxName);
	}
}
