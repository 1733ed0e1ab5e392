/*
 * Shows rewarded videos through the IronSource SDK and grants the chosen reward once a video has
 * been both rewarded and closed. ShowRewardedVideo clears the two flags, stores which reward to
 * grant and mutes menu music. The SDK then raises the rewarded and closed events in either order,
 * and whichever arrives second calls RewardUser. Music comes back after a close, a failed show or
 * a grant when the saved setting allows it. Availability is tracked from SDK events and exposed to
 * callers.
 */
using UnityEngine;

public class IronSourceController : SingletonBehaviour<IronSourceController>
{
    /// <summary>
    /// RewardUser reads this to pick the reward, and each ShowRewardedVideo call overwrites it
    /// before the video is shown.
    /// </summary>
    public RewardedResult rewardedResult = RewardedResult.SkipLevel;
    bool isRewardedVideoAvailable = false;
    bool isRewardedVideoWatched = false;
    bool isVideoClosed = false;
    float lastInterstitialShowTime = 0;

    public bool IsRewardedVideoAvailable { get { return isRewardedVideoAvailable; } }

    private void Start()
    {
        IronSource.Agent.init("YOUR_IRONSOURCE_APP_KEY");
        IronSource.Agent.shouldTrackNetworkState(true);
        IronSource.Agent.validateIntegration();

        // Every flag change below happens in these SDK callbacks rather than in direct calls from
        // game code.
        IronSourceEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
        IronSourceEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEvent;
        IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += RewardedVideoAvailabilityChangedEvent;
        IronSourceEvents.onRewardedVideoAdStartedEvent += RewardedVideoAdStartedEvent;
        IronSourceEvents.onRewardedVideoAdEndedEvent += RewardedVideoAdEndedEvent;
        IronSourceEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent += RewardedVideoAdShowFailedEvent;
    }

    void OnApplicationPause(bool isPaused)
    {
        // Passes Unity's pause and resume state on to the SDK.
        IronSource.Agent.onApplicationPause(isPaused);
    }


    void RewardedVideoAdOpenedEvent()
    {
    }

    void RewardedVideoAdClosedEvent()
    {
        Debug.Log("ClosedEvent,  isRewardedVideoWatched: " + isRewardedVideoWatched);
        isVideoClosed = true;
        // This branch covers rewarded-before-closed. Granting only when both flags are set means a
        // video closed without a reward grants nothing, but its music still comes back.
        if (isRewardedVideoWatched)
        {
            RewardUser();
        }
        else if (EncryptedPlayerPrefs.GetInt("MusicOn", 1) == 1)
        {
            MenuMusicScript.instance.VolumeOn();
        }
    }

    void RewardedVideoAvailabilityChangedEvent(bool available)
    {
        // Only this callback updates the flag, so IsRewardedVideoAvailable stays false until the
        // SDK reports a video.
        isRewardedVideoAvailable = available;
        Debug.Log("IronSource rewardedVideo available: " + available);
    }

    void RewardedVideoAdStartedEvent()
    {
    }

    void RewardedVideoAdEndedEvent()
    {
    }

    void RewardedVideoAdShowFailedEvent(IronSourceError error)
    {
        // A failed show grants nothing and only undoes the mute set in ShowRewardedVideo.
        if (EncryptedPlayerPrefs.GetInt("MusicOn", 1) == 1)
            MenuMusicScript.instance.VolumeOn();
    }

    public void ShowRewardedVideo(RewardedResult rr)
    {
        // Clearing both flags keeps a previous video's events from granting a reward for this one.
        isRewardedVideoWatched = false;
        isVideoClosed = false;
        rewardedResult = rr;
        MenuMusicScript.instance.VolumeOff();
        IronSource.Agent.showRewardedVideo();
    }

    void RewardedVideoAdRewardedEvent(IronSourcePlacement placement)
    {
        isRewardedVideoWatched = true;
        Debug.Log("RewardedEvent,  isRewardedVideoWatched: " + isRewardedVideoWatched);
        // If the video was rewarded and then closed, the close handler grants the reward; if it
        // was closed and then rewarded, the reward is granted here.
        if (isVideoClosed)
        {
            RewardUser();
        }
    }

    void RewardUser()
    {
        // A value outside these four grants nothing, but music is still restored below.
        if (rewardedResult == RewardedResult.TimePressure)
        {
            Debug.Log("HandleRewarded --------- TimeChallenge");
            TimeChallengeManager.instance.ContinueGame();
        }
        else if (rewardedResult == RewardedResult.Endurance)
        {
            Debug.Log("HandleRewarded --------- Endurance");
            EnduranceManager.instance.ContinueGame();
        }
        else if (rewardedResult == RewardedResult.SkipLevel)
        {
            Debug.Log("HandleRewarded --------- SkipLevel");
            GameManager.instance.SkipLevel();
        }
        else if (rewardedResult == RewardedResult.OneDiamond)
        {
            Debug.Log("HandleRewarded --------- 1 diamond");
            Purchaser.instance.DiamondAdd(1);
        }
        // Music is turned back on here, on a close without reward and on a failed show, only when
        // the saved setting is 1, which is also the default when it was never stored.
        int musicOn = EncryptedPlayerPrefs.GetInt("MusicOn", 1);
        if (musicOn == 1)
            MenuMusicScript.instance.VolumeOn();
    }
}
