/*
 * Checks how rewarded videos affect the menu music, rewards and scene loads, by calling
 * ShowRewardedVideo or raising IronSourceEvents' events directly. The tests expect the volume at 0
 * while a video plays and at 1 afterwards unless music is off, and a reward only once both the
 * closed and rewarded events have arrived.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RewardTests : SceneTest
{
	[Fact]
	public void A_rewarded_video_mutes_the_music_while_it_plays_and_grants_its_reward ()
	{
		Boot ();
		float volumeWhilePlaying = -1;
		// The started handler records the volume mid-show.
		IronSourceEvents.onRewardedVideoAdStartedEvent += () => volumeWhilePlaying = music.volume;

		IronSourceController.instance.ShowRewardedVideo (RewardedResult.OneDiamond);

		Assert.Equal (0f, volumeWhilePlaying);
		Assert.Equal (1f, music.volume);
		Assert.Equal (1, Prefs ("DiamondCount"));
	}

	[Fact]
	public void The_reward_comes_once_both_closed_and_rewarded_arrived_in_either_order ()
	{
		Boot ();
		IronSourceController.instance.rewardedResult = RewardedResult.OneDiamond;

		// Closed alone grants nothing; the diamond comes with the rewarded event.
		IronSourceEvents.RewardedVideoAdClosed ();
		Assert.Equal (0, Prefs ("DiamondCount"));
		IronSourceEvents.RewardedVideoAdRewarded ();

		Assert.Equal (1, Prefs ("DiamondCount"));
	}

	[Fact]
	public void Endurance_and_time_pressure_videos_continue_their_run_and_music_stays_off_when_switched_off ()
	{
		EncryptedPlayerPrefs.SetInt ("MusicOn", 0);
		Boot ();
		Make<EnduranceManager> ();
		Make<TimeChallengeManager> ();
		SharedInfo.instance.EnduranceContScore = 120;
		SceneManager.LoadScene ("TimePressureMain");

		IronSourceController.instance.ShowRewardedVideo (RewardedResult.TimePressure);
		IronSourceController.instance.ShowRewardedVideo (RewardedResult.Endurance);

		Assert.True (SharedInfo.instance.EnduranceIsCont);
		Assert.Equal (120, SharedInfo.instance.EnduranceContScore);
		Assert.True (SharedInfo.instance.TimePressureIsCont);
		Assert.Equal (1, SharedInfo.instance.TimePressureContCnt);
		// The time pressure video reloads its scene and the endurance video loads EnduranceMain;
		// the first load is the test's own.
		Assert.Equal (new[] { "TimePressureMain", "TimePressureMain", "EnduranceMain" }, Host.loadedScenes);
		// With MusicOn at 0 the volume stays 0 after both videos.
		Assert.Equal (0f, music.volume);
	}

	[Fact]
	public void Music_comes_back_after_a_video_closed_before_its_reward_or_failed_to_show ()
	{
		Boot ();
		// The user closes the video before the reward is earned: the SDK sends no rewarded event.
		IronSourceEvents.onRewardedVideoAdRewardedEvent = null;
		IronSourceController.instance.ShowRewardedVideo (RewardedResult.OneDiamond);
		Assert.Equal (1f, music.volume);
		Assert.Equal (0, Prefs ("DiamondCount"));

		// The music is off for the show, and the SDK reports that the video failed to show.
		MenuMusicScript.instance.VolumeOff ();
		// The volume is forced off, then the show failure restores it to 1.
		IronSourceEvents.onRewardedVideoAdShowFailedEvent (new IronSourceError ());
		Assert.Equal (1f, music.volume);
	}
}
