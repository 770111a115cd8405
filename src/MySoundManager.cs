/*
 * Plays the click clip through this object's AudioSource, which RequireComponent adds.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class MySoundManager : MonoBehaviour {

	public AudioClip SoundClick;

	public void PlaySoundClick()
	{
		GetComponent<AudioSource>().PlayOneShot(SoundClick);
	}
}
