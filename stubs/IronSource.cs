// Replacement for the IronSource ads SDK, which is not on this machine; no ad network is reached.
// Once initialised, a rewarded video is available (told through the SDK's event on the next
// frame), and showRewardedVideo plays one to its end, raising opened, started, ended, rewarded
// and closed in that order.
using System;
using UnityEngine;

public class IronSourceError
{
}

public class IronSourcePlacement
{
}

public class IronSource
{
	public static readonly IronSource Agent = new IronSource ();

	internal bool initialised;

	public void init (string appKey)
	{
		initialised = true;
		Host.NextFrame (() => IronSourceEvents.AvailabilityChanged (true));
	}

	public void shouldTrackNetworkState (bool track)
	{
	}

	public void validateIntegration ()
	{
		Debug.Log ("IronSource stand-in: integration valid");
	}

	public void onApplicationPause (bool isPaused)
	{
	}

	public void showRewardedVideo ()
	{
		if (!initialised) {
			IronSourceEvents.onRewardedVideoAdShowFailedEvent?.Invoke (new IronSourceError ());
			return;
		}
		IronSourceEvents.onRewardedVideoAdOpenedEvent?.Invoke ();
		IronSourceEvents.onRewardedVideoAdStartedEvent?.Invoke ();
		IronSourceEvents.onRewardedVideoAdEndedEvent?.Invoke ();
		IronSourceEvents.RewardedVideoAdRewarded ();
		IronSourceEvents.RewardedVideoAdClosed ();
	}
}

public static class IronSourceEvents
{
	public static Action onRewardedVideoAdOpenedEvent;
	public static Action onRewardedVideoAdClosedEvent;
	public static Action<bool> onRewardedVideoAvailabilityChangedEvent;
	public static Action onRewardedVideoAdStartedEvent;
	public static Action onRewardedVideoAdEndedEvent;
	public static Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
	public static Action<IronSourceError> onRewardedVideoAdShowFailedEvent;

	/// <summary>The SDK's rewarded event; the host may raise it on its own, in another order.</summary>
	public static void RewardedVideoAdRewarded ()
	{
		onRewardedVideoAdRewardedEvent?.Invoke (new IronSourcePlacement ());
	}

	/// <summary>The SDK's closed event; the host may raise it on its own, in another order.</summary>
	public static void RewardedVideoAdClosed ()
	{
		onRewardedVideoAdClosedEvent?.Invoke ();
	}

	internal static void AvailabilityChanged (bool available)
	{
		onRewardedVideoAvailabilityChangedEvent?.Invoke (available);
	}

	internal static void Reset ()
	{
		IronSource.Agent.initialised = false;
		onRewardedVideoAdOpenedEvent = null;
		onRewardedVideoAdClosedEvent = null;
		onRewardedVideoAvailabilityChangedEvent = null;
		onRewardedVideoAdStartedEvent = null;
		onRewardedVideoAdEndedEvent = null;
		onRewardedVideoAdRewardedEvent = null;
		onRewardedVideoAdShowFailedEvent = null;
	}
}
