/// <summary>
/// Wraps SoundManager: loads and plays effects by name, and plays background music named "Bgm" plus
/// the level name.
/// </summary>
public class SoundManagerFacede : SingletonMonoBehaviour<SoundManagerFacede> {
	public void PlayClick() {
		SoundManager.PlaySFX(SoundManager.Load("SfxButtonClick"));
	}

	public void PlayEffect(string name) {
		SoundManager.PlaySFX(SoundManager.Load(name));
	}

	public void PlayBGM(string levelName) {
		SoundManager.PlayConnection("Bgm" + levelName);
	}
}
