// Stand-in for the game's remote-configuration service controller, which is not rebuilt here: it
// returns the in-app default values, kept in serialized fields that a scene or a test can set.
using UnityEngine;

public class FirebaseController : SingletonBehaviour<FirebaseController>
{
	[SerializeField]
	private int firstInterstitialLevel = 3;

	[SerializeField]
	private int successCntForInterstitial = 3;

	[SerializeField]
	private int localNotifAfterDays = 2;

	public int GetFirstInterstitialLevel ()
	{
		return firstInterstitialLevel;
	}

	public int GetSuccessCntForInterstitial ()
	{
		return successCntForInterstitial;
	}

	public int GetLocalNotifAfterDaysValue ()
	{
		return localNotifAfterDays;
	}
}
