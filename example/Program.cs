// Starts the game as its boot scene would: the boot objects, in the scene's order, then frames
// past the splash's 3 seconds. The first argument is the promo server's address.
using System;
using Assets.SimpleAndroidNotifications;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		// Without an argument the promo server is taken to be on this machine, port 8000.
		string promoServer = args.Length > 0 ? args [0] : "http://127.0.0.1:8000/";

		// Each AddComponent runs that script's Awake and OnEnable at once, so each controller's
		// Awake sees only the objects made above it.
		new GameObject ("LocalNotificationController").AddComponent<LocalNotificationController> ();
		new GameObject ("LanguageController").AddComponent<LanguageController> ();
		new GameObject ("SharedInfo").AddComponent<SharedInfo> ();
		new GameObject ("GPGSController").AddComponent<GPGSController> ();
		new GameObject ("FirebaseController").AddComponent<FirebaseController> ();
		new GameObject ("IronSourceController").AddComponent<IronSourceController> ();
		new GameObject ("AdmobController").AddComponent<AdmobController> ();
		new GameObject ("Purchaser").AddComponent<Purchaser> ();
		GameObject music = new GameObject ("MenuMusic");
		music.AddComponent<AudioSource> ();
		music.AddComponent<MenuMusicScript> ();
		GameObject sfx = new GameObject ("SFXController");
		sfx.AddComponent<AudioSource> ();
		sfx.AddComponent<SFXController> ();
		OwnAdController ownAd = new GameObject ("OwnAdController").AddComponent<OwnAdController> ();
		// Awake has already run when this field is set, so only later calls see the address.
		Host.SetField (ownAd, "serverURL", promoServer);
		new GameObject ("QuickActionScript").AddComponent<QuickActionScript> ();
		new GameObject ("SplashScreen").AddComponent<SplashScreen> ();

		// This is just past the splash's 3 seconds, so the scene the splash loads is listed below.
		Host.Advance (3.1f);

		Console.WriteLine ("Scene loaded: " + string.Join (", ", Host.loadedScenes));
		Console.WriteLine ("Run count: " + EncryptedPlayerPrefs.GetInt ("GameRunCount", 0));
		Console.WriteLine ("Language: " + LanguageController.instance.GetLanguageText ());
		Console.WriteLine ("Promo loaded: " + ownAd.IsAdLoaded);
		foreach (NotificationParams n in NotificationManager.scheduled)
			Console.WriteLine ("Reminder: " + n.FireTime.ToString ("ddd yyyy-MM-dd HH:mm") + (n.Repeat ? " weekly" : "") + ": " + n.Title + " - " + n.Message);
	}
}
