/*
 * Checks start-up: run counting, splash timing, terms acceptance, language choice, local reminders
 * and SharedInfo's level tables. ToMinute truncates fire times to the minute so they can be
 * compared with times built from DateTime.Today.
 */
using System;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using Xunit;
using Languages = LanguageController.Languages;

public class StartTests : SceneTest
{
	static DateTime ToMinute (DateTime t)
	{
		// Subtracting the ticks past the whole minute drops seconds and below; 18:55:42.3 becomes
		// 18:55:00.
		return new DateTime (t.Ticks - t.Ticks % TimeSpan.TicksPerMinute);
	}

	[Fact]
	public void Boot_counts_the_run_resets_the_session_and_loads_the_main_menu_after_the_splash ()
	{
		EncryptedPlayerPrefs.SetInt ("GameRunCount", 4);
		EncryptedPlayerPrefs.SetInt ("LevelSuccessCnt", 7);
		EncryptedPlayerPrefs.SetInt ("GameOverCnt", 9);
		Boot ();
		Make<SplashScreen> ();

		// The main menu loads between 2.8 and 3.3 after boot.
		Host.Advance (2.8f);
		Assert.Empty (Host.loadedScenes);
		Host.Advance (0.5f);

		Assert.Equal (new[] { "MainMenu" }, Host.loadedScenes);
		// Boot raises GameRunCount from 4 to 5 and zeroes the two session counters.
		Assert.Equal (5, Prefs ("GameRunCount"));
		Assert.Equal (0, Prefs ("LevelSuccessCnt"));
		Assert.Equal (0, Prefs ("GameOverCnt"));
		Assert.Equal (1, GPGSController.instance.signInAttempts);
	}

	[Fact]
	public void Terms_open_both_pages_and_stay_hidden_once_accepted ()
	{
		TermsScreenScript terms = Make<TermsScreenScript> ();
		Host.Step ();
		Assert.True (terms.gameObject.activeSelf);

		terms.ButtonTerms ();
		terms.ButtonPrivacy ();
		terms.ButtonAccept ();

		Assert.Contains ("tos", Host.openedUrls [0]);
		Assert.Contains ("privacy", Host.openedUrls [1]);
		Assert.False (terms.gameObject.activeSelf);
		// Prefs survive the restart, so accepted terms stay hidden.
		Host.Restart ();
		TermsScreenScript next = Make<TermsScreenScript> ();
		Host.Step ();
		Assert.False (next.gameObject.activeSelf);
	}

	[Fact]
	public void A_chosen_language_is_saved_used_by_the_getters_and_reschedules_the_reminders ()
	{
		Boot ();

		LanguageController.instance.SetCurrentLanguage (Languages.Russian);

		Assert.Equal ((int)Languages.Russian, Prefs ("CurrentLanguage"));
		Assert.Equal ("Русский", LanguageController.instance.GetLanguageText ());
		Assert.StartsWith ("Фигуры,", LanguageController.instance.GetMainmenuTexts ());
		// Choosing a language reschedules the two reminders with titles in it.
		Assert.Equal (2, NotificationManager.scheduled.Count);
		Assert.All (NotificationManager.scheduled, n => Assert.Equal ("Нам не хватает вас!", n.Title));
	}

	[Theory]
	[InlineData (SystemLanguage.German, -1, "Deutsche")]
	[InlineData (SystemLanguage.Unknown, -1, "English")]
	[InlineData (SystemLanguage.German, (int)Languages.French, "Français")]
	public void The_first_run_takes_the_device_language_and_a_later_run_the_saved_one (SystemLanguage device, int saved, string expected)
	{
		// With no recorded run the device language is used, Unknown falling back to English; once
		// GameRunCount is set the saved language wins.
		Application.systemLanguage = device;
		if (saved >= 0) {
			EncryptedPlayerPrefs.SetInt ("GameRunCount", 1);
			EncryptedPlayerPrefs.SetInt ("CurrentLanguage", saved);
		}

		Boot ();

		Assert.Equal (expected, LanguageController.instance.GetLanguageText ());
	}

	[Fact]
	public void Reminders_replace_the_old_ones_with_the_Saturday_one_and_the_one_after_the_remote_days ()
	{
		Boot ();
		// An old reminder is scheduled first to show it is replaced: only the two new ones remain.
		NotificationManager.SendWithAppIcon (TimeSpan.FromHours (1), "old", "old", new Color (0, 0, 0));
		Host.SetField (FirebaseController.instance, "localNotifAfterDays", 4);

		LocalNotificationController.instance.ResetNotifications ();

		Assert.Equal (2, NotificationManager.scheduled.Count);
		NotificationParams weekly = NotificationManager.scheduled [0];
		// The search starts tomorrow once the hour is past 18, then walks to Saturday; on a
		// Saturday at 19:00 the reminder lands on the following Saturday.
		DateTime saturday = DateTime.Today.AddDays (DateTime.Now.Hour > 18 ? 1 : 0);
		while (saturday.DayOfWeek != DayOfWeek.Saturday)
			saturday = saturday.AddDays (1);
		Assert.Equal (saturday.AddHours (18).AddMinutes (55), ToMinute (weekly.FireTime));
		Assert.True (weekly.Repeat);
		Assert.Equal (TimeSpan.FromDays (7), weekly.RepeatInterval);
		// The second reminder fires at 18:55 after the 4 remote days, or 5 when today is Thursday,
		// and does not repeat.
		int days = DateTime.Today.DayOfWeek == DayOfWeek.Thursday ? 5 : 4;
		Assert.Equal (DateTime.Today.AddDays (days).AddHours (18).AddMinutes (55), ToMinute (NotificationManager.scheduled [1].FireTime));
		Assert.False (NotificationManager.scheduled [1].Repeat);
	}

	[Fact]
	public void Every_mesh_has_a_level_count_and_every_shapes_level_its_cut_counts ()
	{
		SharedInfo info = Make<SharedInfo> ();

		// Every mesh has levels, every shapes level two cut counts, and there is one prize per
		// theme sprite.
		Assert.All (info.MeshTypes, mesh => Assert.True (info.MeshLevelCounts [mesh] > 0));
		for (int level = 1; level <= info.MeshLevelCounts ["shapes"]; level++)
			Assert.Equal (2, info.ShapesCutCounts [level].Length);
		Assert.Equal (themeSprites.Length, info.ThemePrizes.Length);
	}
}
