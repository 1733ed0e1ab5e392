using UnityEngine;

/// <summary>
/// The menu music's AudioSource; it is muted while a rewarded video plays.
/// </summary>
public class MenuMusicScript : SingletonBehaviour<MenuMusicScript>
{
	private AudioSource source;

	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad (this.gameObject);
		source = this.gameObject.GetComponent<AudioSource> ();
	}

	public void VolumeOff ()
	{
		source.volume = 0f;
	}

	public void VolumeOn ()
	{
		source.volume = 1f;
	}
}
