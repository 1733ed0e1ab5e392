/*
 * Singleton that names the rewarded-video placement and exposes ShowRewardedUnityAd to callers.
 */
using UnityEngine;

public class UnityAdsManager : SingletonBehaviour<UnityAdsManager>
{
	private const string RewardedPlacementId = "rewardedVideo";

	public void ShowRewardedUnityAd ()
	{
	}
}
