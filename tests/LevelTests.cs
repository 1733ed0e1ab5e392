/*
 * Drives the level screen's UIController through its buttons and checks the prefs, shared level
 * state, loaded scenes and ad counters that result. Each test seeds EncryptedPlayerPrefs before
 * LevelScreen, because LevelScreen boots the services, makes the controllers and steps once, so
 * values read at start-up must already be stored. LevelScreen keeps every object it hands to the
 * controller in fields, so assertions can read active states and texts afterwards. The endurance
 * and star tests build their own smaller scenes over Boot instead.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
	UIController ui;
	SpriteRenderer background;
	/// <summary>
	/// Objects whose activeSelf the tests read; nextSectionButton sits under
	/// CompletedPanel/Content, and it and starImage are checked on the last-category panel.
	/// </summary>
	GameObject replay, next, failReplay, overlay, skip, completed, nextSectionButton, starImage;
	/// <summary>
	/// The two fail-replay anchors sit at x 0 and x 200, so a test can tell which one the fail
	/// replay button was moved to.
	/// </summary>
	RectTransform standardPos, videoPos;
	Text levelText, nextLevelText, complimentText, starCountText;
	/// <summary>
	/// Parent whose child count measures falling stars; the endurance test assigns it again for its
	/// own scene.
	/// </summary>
	Transform canvas;

	/// <summary>A level scene of the given mesh and level, over the boot scene's services.</summary>
	void LevelScreen (string mesh, int level)
	{
		// Boot runs first because the lines below write through SharedInfo.instance, and Boot
		// makes the SharedInfo.
		Boot ();
		SharedInfo.instance.MeshType = mesh;
		SharedInfo.instance.CurrentLevel = level;
		background = new GameObject ("Background").AddComponent<SpriteRenderer> ();
		replay = new GameObject ("Replay");
		next = new GameObject ("Next");
		failReplay = new GameObject ("FailReplay");
		overlay = new GameObject ("Overlay");
		skip = new GameObject ("Skip");
		standardPos = NewRect ("Standard");
		standardPos.position = new Vector3 (0, -100, 0);
		videoPos = NewRect ("WithVideo");
		videoPos.position = new Vector3 (200, -100, 0);
		completed = new GameObject ("CompletedPanel");
		GameObject content = new GameObject ("Content");
		content.transform.parent = completed.transform;
		nextSectionButton = new GameObject ("NextSectionButton");
		nextSectionButton.transform.parent = content.transform;
		// The panel starts inactive so the section tests can see it turn on only after its delay.
		completed.SetActive (false);
		starImage = new GameObject ("Star");
		levelText = NewText ();
		nextLevelText = NewText ();
		complimentText = NewText ();
		starCountText = NewText ();
		canvas = new GameObject ("Canvas", typeof (RectTransform)).AddComponent<Canvas> ().transform;
		// All serialized references are passed as name/value pairs and set while the object is
		// inactive, before it is enabled; the next-level button field gets its own RectTransform,
		// not nextSectionButton.
		ui = Make<UIController> ("bgImage", background, "replayButton", replay, "nextButton", next,
			"failReplayButton", failReplay, "blackOverlay", overlay, "failReplayPosStandard", standardPos,
			"failReplayPosWithVideo", videoPos, "videoSkipButton", skip, "completedPanel", completed,
			"completedPanelLevelText", levelText, "completedPanelNextLevelText", nextLevelText,
			"completedPanelComplimentText", complimentText, "completedPanelNextLevelStarCntText", starCountText,
			"completedPanelNextLevelStarImage", starImage, "completedPanelNextLevelButton", NewRect ("NextSection"),
			"levelCompleteStarPrefab", new GameObject ("FallingStar", typeof (RectTransform)));
		Make<GameManager> ();
		// One step lets the new components start before any test acts; the theme background check
		// depends on it.
		Host.Step ();
	}

	[Fact]
	public void The_level_screen_shows_the_theme_moves_to_the_next_level_and_goes_back ()
	{
		// ThemeIndex 3 should choose themeSprites[3]; the reached level equals the current level
		// 5, so the next step stores 6 as reached.
		EncryptedPlayerPrefs.SetInt ("ThemeIndex", 3);
		EncryptedPlayerPrefs.SetInt ("animalsReachedLevel", 5);
		LevelScreen ("animals", 5);
		Assert.Same (themeSprites [3], background.sprite);

		ui.SetButtonsActive ();
		Assert.True (replay.activeSelf && next.activeSelf);
		// Moving on hides both buttons and advances from 5 to 6.
		ui.ButtonNextLevel ();
		Assert.False (replay.activeSelf || next.activeSelf);
		Assert.Equal (6, SharedInfo.instance.CurrentLevel);
		Assert.Equal (6, Prefs ("animalsReachedLevel"));
		// Replay keeps the current level at 6.
		ui.ButtonReplay ();
		Assert.Equal (6, SharedInfo.instance.CurrentLevel);

		// The back button and the Escape key each reload LevelScreenAnimals and each hide the
		// banner once, hence two loads and a hide count of 2.
		ui.ButtonBack ();
		Host.PressKey (KeyCode.Escape);
		Host.Step ();
		Assert.Equal (new[] { "LevelScreenAnimals", "LevelScreenAnimals" }, Host.loadedScenes);
		Assert.Equal (2, AdmobController.instance.bannerHideCount);
		// The main menu button adds a third load.
		ui.ButtonMainMenu ();
		Assert.Equal ("MainMenu", Host.loadedScenes [2]);
	}

	/// <summary>
	/// Each digit of the expected string is the interstitial count after one more success: with
	/// shapes reached at 4 the counts read 0,0,1,1,1,2, so ads fire at the third and sixth success;
	/// reached 3, or RemoveAds set to 1, gives none.
	/// </summary>
	[Theory]
	[InlineData (4, 0, "001112")]
	[InlineData (3, 0, "000000")]
	[InlineData (4, 1, "000000")]
	public void An_interstitial_shows_on_every_Nth_success_past_the_first_interstitial_level_unless_ads_are_removed (int shapesReached, int removeAds, string adsAfterEachSuccess)
	{
		EncryptedPlayerPrefs.SetInt ("shapesReachedLevel", shapesReached);
		EncryptedPlayerPrefs.SetInt ("RemoveAds", removeAds);
		LevelScreen ("shapes", 1);

		string shown = "";
		for (int i = 0; i < 6; i++) {
			ui.SetButtonsActive ();
			// Read after every success, so the string records exactly when each ad fired.
			shown += AdmobController.instance.interstitialShowCount;
		}

		Assert.Equal (adsAfterEachSuccess, shown);
	}

	/// <summary>
	/// Skip needs all three: the reached level equal to the current level 5, the skip option passed
	/// in, and a video ready; any one missing hides it.
	/// </summary>
	[Theory]
	[InlineData (5, true, true, true)]
	[InlineData (6, true, true, false)]
	[InlineData (5, false, true, false)]
	[InlineData (5, true, false, false)]
	public void Skip_is_offered_only_on_the_newest_level_when_allowed_and_a_video_is_ready (int reached, bool skipOption, bool videoReady, bool offered)
	{
		EncryptedPlayerPrefs.SetInt ("foodsReachedLevel", reached);
		LevelScreen ("foods", 5);
		// Raises the availability event by hand so the video's readiness is known before the fail
		// screen is shown.
		IronSourceEvents.onRewardedVideoAvailabilityChangedEvent (videoReady);

		ui.SetFailButtonActive (skipOption);

		Assert.True (overlay.activeSelf && failReplay.activeSelf);
		Assert.Equal (offered, skip.activeSelf);
		// The fail replay button must take the x of videoPos (200) when skip shows and of
		// standardPos (0) otherwise.
		Assert.Equal ((offered ? videoPos : standardPos).position.x, failReplay.transform.position.x);
		// Each fail screen counts one game over.
		Assert.Equal (1, Prefs ("GameOverCnt"));
	}

	[Fact]
	public void A_failed_level_is_skipped_by_video_or_replayed ()
	{
		EncryptedPlayerPrefs.SetInt ("shapesReachedLevel", 4);
		LevelScreen ("shapes", 4);
		ui.SetFailButtonActive (true);

		// Skipping by video hides all fail UI, moves to level 5 and stores 5 as reached.
		ui.ButtonSkipLevelWithVideoAd ();

		Assert.False (overlay.activeSelf || skip.activeSelf || failReplay.activeSelf);
		Assert.Equal (5, SharedInfo.instance.CurrentLevel);
		Assert.Equal (5, Prefs ("shapesReachedLevel"));
		// A plain fail replay hides the overlay and keeps level 5, still after 0.2 more time.
		ui.SetFailButtonActive (false);
		ui.ButtonFailReplay ();
		Assert.False (overlay.activeSelf || failReplay.activeSelf);
		Host.Advance (0.2f);
		Assert.Equal (5, SharedInfo.instance.CurrentLevel);
	}

	[Fact]
	public void Passing_ten_levels_gives_one_diamond_and_starts_the_next_level ()
	{
		LevelScreen ("sports", 10);

		// From level 10 the continue button grants one diamond and starts level 11.
		ui.ButtonPassed10LevelsContinue ();

		Assert.Equal (1, Prefs ("DiamondCount"));
		Assert.Equal (11, SharedInfo.instance.CurrentLevel);
	}

	[Fact]
	public void Passing_the_last_level_shows_the_section_panel_and_the_next_section_opens ()
	{
		LevelScreen ("shapes", 20);

		// Level 20 ends shapes, so the next level button leaves the level at 20 and schedules the
		// section panel instead.
		ui.ButtonNextLevel ();
		// Still off at 0.5 and on by 0.8, so the panel's delay lies between the two.
		Host.Advance (0.5f);
		Assert.False (completed.activeSelf);
		Host.Advance (0.3f);

		Assert.True (completed.activeSelf);
		Assert.Equal (20, SharedInfo.instance.CurrentLevel);
		Assert.Equal ("EXCELLENT!!", complimentText.text);
		Assert.Equal ("SHAPES", levelText.text);
		// The next category after shapes is alphabet, and its star text reads 0/26.
		Assert.Equal ("ALPHABET", nextLevelText.text);
		Assert.Equal ("0/26", starCountText.text);
		// Completing shapes raises UnlockedCategoryNo from 0 to 1.
		Assert.Equal (1, Prefs ("UnlockedCategoryNo"));
		ui.ButtonNextSection ();
		Assert.Equal ("alphabet", SharedInfo.instance.MeshType);
		Assert.Equal (new[] { "LevelScreenAlphabet" }, Host.loadedScenes);
	}

	[Fact]
	public void The_last_category_panel_offers_no_next_section ()
	{
		// Countries is the last category: both next texts are blank, the star image and next
		// section button hidden, and the next section button loads nothing.
		LevelScreen ("countries", 20);

		// Shown directly, then waited 0.8, long enough for the delay measured above.
		ui.SetCompletedPanelActive ();
		Host.Advance (0.8f);
		ui.ButtonNextSection ();

		Assert.Equal ("COUNTRIES", levelText.text);
		Assert.Equal (string.Empty, nextLevelText.text);
		Assert.Equal (string.Empty, starCountText.text);
		Assert.False (starImage.activeSelf);
		Assert.False (nextSectionButton.activeSelf);
		Assert.Empty (Host.loadedScenes);
	}

	[Fact]
	public void Completing_an_earlier_category_again_keeps_a_later_unlock ()
	{
		// A stored unlock of 4 is not lowered when alphabet is completed again.
		EncryptedPlayerPrefs.SetInt ("UnlockedCategoryNo", 4);
		LevelScreen ("alphabet", 26);

		ui.SetCompletedPanelActive ();
		Host.Advance (0.8f);

		Assert.Equal ("ALPHABET", levelText.text);
		Assert.Equal (4, Prefs ("UnlockedCategoryNo"));
	}

	[Fact]
	public void An_unlock_spends_the_diamonds_it_needs_and_too_few_unlock_nothing ()
	{
		EncryptedPlayerPrefs.SetInt ("DiamondCount", 49);
		LevelScreen ("shapes", 3);
		// The popup's private state is set directly: cost 50, category 3, mesh sports.
		Host.SetField (ui, "diamondNeed", 50);
		Host.SetField (ui, "unlockCatNo", 3);
		Host.SetField (ui, "unlockMeshName", "sports");

		// With 49 against a cost of 50 nothing is spent and no scene loads.
		ui.ButtonUnlockPopupYes ();
		Assert.Equal (49, Prefs ("DiamondCount"));
		Assert.Empty (Host.loadedScenes);
		EncryptedPlayerPrefs.SetInt ("DiamondCount", 50);
		// Exactly 50 spends down to 0, unlocks category 3 and loads LevelScreenSports; No then
		// loads MainMenu.
		ui.ButtonUnlockPopupYes ();
		ui.ButtonUnlockPopupNo ();

		Assert.Equal (0, Prefs ("DiamondCount"));
		Assert.Equal (3, Prefs ("UnlockedCategoryNo"));
		Assert.Equal (new[] { "LevelScreenSports", "MainMenu" }, Host.loadedScenes);
	}

	[Fact]
	public void Falling_stars_spawn_under_the_canvas_until_the_buttons_go ()
	{
		LevelScreen ("shapes", 2);

		ui.LevelCompletedStarAnim ();
		Host.Advance (0.5f);
		// Spawning is timed, so the count after 0.5 is checked as a range, not one number.
		Assert.InRange (canvas.childCount, 4, 6);
		// Passive buttons stop the spawning, and within 0.2 every star is gone.
		ui.SetButtonsPassive ();
		Host.Advance (0.2f);

		Assert.Equal (0, canvas.childCount);
	}

	[Fact]
	public void The_endurance_screen_goes_back_replays_afresh_and_continues_by_video ()
	{
		Boot ();
		Make<EnduranceManager> ();
		SharedInfo.instance.CurrentTheme = 1;
		SharedInfo.instance.EnduranceContScore = 30;
		SpriteRenderer bg = new GameObject ("Background").AddComponent<SpriteRenderer> ();
		canvas = new GameObject ("Canvas", typeof (RectTransform)).AddComponent<Canvas> ().transform;
		UIEndurance endurance = Make<UIEndurance> ("bgImage", bg, "levelCompleteStarPrefab", new GameObject ("FallingStar", typeof (RectTransform)));
		Host.Step ();
		Assert.Same (themeSprites [1], bg.sprite);

		// The continue video sets EnduranceIsCont; Replay clears it and zeroes the carried score
		// of 30.
		endurance.ButtonContinueScreenWatchVideo ();
		Assert.True (SharedInfo.instance.EnduranceIsCont);
		endurance.ButtonReplay ();
		Assert.False (SharedInfo.instance.EnduranceIsCont);
		Assert.Equal (0, SharedInfo.instance.EnduranceContScore);
		endurance.ButtonBack ();
		Host.PressKey (KeyCode.Escape);
		Host.Step ();
		endurance.LevelCompletedStarAnim ();
		Host.Advance (0.3f);
		Assert.NotEqual (0, canvas.childCount);
		// Finishing the animation clears the spawned stars within 0.2.
		endurance.FinishStarAnim ();
		Host.Advance (0.2f);

		Assert.Equal (0, canvas.childCount);
		// The continue video and Replay each load EnduranceMain, Back and Escape each load
		// MainMenu and hide the banner.
		Assert.Equal (new[] { "EnduranceMain", "EnduranceMain", "MainMenu", "MainMenu" }, Host.loadedScenes);
		Assert.Equal (2, AdmobController.instance.bannerHideCount);
	}

	[Theory]
	[InlineData (1, 3)]
	[InlineData (0, 0)]
	public void Level_complete_stars_appear_one_a_second_with_the_sound_when_music_is_on (int musicOn, int sounds)
	{
		EncryptedPlayerPrefs.SetInt ("MusicOn", musicOn);
		Boot ();
		TextMesh phrase = new GameObject ("Phrase").AddComponent<TextMesh> ();
		GameObject[] stars = { new GameObject ("1"), new GameObject ("2"), new GameObject ("3") };
		foreach (GameObject s in stars)
			s.SetActive (false);
		Make<StarScript> ("tm", phrase, "stars", stars);

		Host.Step ();
		// After one step only the first star is on; the others follow one a second, so by 2.1 all
		// three are on at full scale.
		Assert.True (stars [0].activeSelf && !stars [1].activeSelf);
		Host.Advance (2.1f);

		// The phrase is one of the language's success texts.
		Assert.Contains (phrase.text, LanguageController.instance.GetSuccesTextList ());
		Assert.All (stars, s => Assert.True (s.activeSelf && s.transform.localScale.x == 1f));
		Assert.Equal (sounds, SFXController.instance.GetComponent<AudioSource> ().played.Count);
	}
}
