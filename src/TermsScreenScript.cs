/*
 * Shows the terms panel until the player accepts. Acceptance is stored as 1 under
 * terms_privacy_accepted, and on later launches Start hides the panel when it finds that value.
 */
using UnityEngine;

public class TermsScreenScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		int current = EncryptedPlayerPrefs.GetInt ("terms_privacy_accepted", 0);
		if (current == 1)
			this.gameObject.SetActive (false);
	}

	public void ButtonTerms ()
	{
		Application.OpenURL ("http://data.ixreto.com/policy/tos.html");
	}

	public void ButtonPrivacy ()
	{
		Application.OpenURL ("http://data.ixreto.com/policy/privacy.html");
	}

	public void ButtonAccept ()
	{
		EncryptedPlayerPrefs.SetInt ("terms_privacy_accepted", 1);
		this.gameObject.SetActive (false);
	}
}
