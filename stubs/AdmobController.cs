// Stand-in for the game's ads service controller (banner and interstitial ads), which is not
// rebuilt here: it shows no ad, and records and logs what it was asked.
using UnityEngine;

public class AdmobController : SingletonBehaviour<AdmobController>
{
	public int bannerHideCount;
	public int interstitialShowCount;

	public void BannerHide ()
	{
		bannerHideCount++;
		Debug.Log ("Ads stand-in: banner hidden");
	}

	public void InterstitialShow ()
	{
		interstitialShowCount++;
		Debug.Log ("Ads stand-in: interstitial shown");
	}
}
