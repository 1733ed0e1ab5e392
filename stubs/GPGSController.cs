// Stand-in for the game's sign-in service controller, which is not rebuilt here: a sign-in is
// started, recorded and logged, and the player stays signed out.
using UnityEngine;

public class GPGSController : SingletonBehaviour<GPGSController>
{
	public int signInAttempts;

	public void InitializeGooglePlayGames ()
	{
		signInAttempts++;
		Debug.Log ("Sign-in stand-in: signed out");
	}
}
