/*
 * Names three clip sources, numbered 0 to 2: a direct AudioClip, a sound-manager clip, or a group
 * clip.
 */
using UnityEngine;
using UnityEngine.Audio;

public enum ClipType
{
    AudioClip = 0,
    ClipFromSoundManager = 1,
    ClipFromGroup = 2
};
