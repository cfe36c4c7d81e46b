// Stand-in for the SoundManager plug-in. Sound is a device, so here its log is its output: what
// would play is logged unless it is muted.
using UnityEngine;

public class SoundManager
{
	static bool musicMuted;
	static bool sfxMuted;

	public static AudioClip Load(string name)
	{
		return new AudioClip(name);
	}

	public static void PlaySFX(AudioClip clip)
	{
		if (!sfxMuted) {
			Debug.Log("SFX " + clip.name);
		}
	}

	public static void PlayConnection(string name)
	{
		if (!musicMuted) {
			Debug.Log("BGM " + name);
		}
	}

	public static void StopMusic()
	{
		Debug.Log("StopMusic");
	}

	public static void MuteMusic(bool mute)
	{
		musicMuted = mute;
		Debug.Log("MuteMusic " + mute);
	}

	public static void MuteSFX(bool mute)
	{
		sfxMuted = mute;
		Debug.Log("MuteSFX " + mute);
	}
}
