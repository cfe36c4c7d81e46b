/*
 * On start, asks the sound facade to play this level's background music.
 */
using UnityEngine;

public class BGMManager : MonoBehaviour {
	public string levelName;

	private void Start() {
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayBGM(this.levelName);
	}
}
