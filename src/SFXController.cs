/*
 * Plays the success sound through this object's AudioSource, but only while the encrypted MusicOn
 * setting is 1, which is also its default.
 */
using UnityEngine;

public class SFXController : SingletonBehaviour<SFXController>
{
	[SerializeField]
	private AudioClip success;

	private AudioSource source;

	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad (this.gameObject);
		source = this.gameObject.GetComponent<AudioSource> ();	
	}

	public void PlaySuccess ()
	{
		int musicOn = EncryptedPlayerPrefs.GetInt ("MusicOn", 1);

		if (musicOn == 1) {
			source.PlayOneShot (success);
		}
	}
}
