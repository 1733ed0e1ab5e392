/*
 * Builds the main menu with a closed shop and three theme buttons, then drives theme purchases,
 * the shop and the two sorry screens, checking diamonds, theme prefs, store requests and scene
 * loads. Prefs are seeded before Boot and MainMenu so start-up reads them, and Host.Restart
 * followed by a second Boot and MainMenu checks what persists.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	SpriteRenderer background;
	Text diamonds;
	ShopPanelScript shop;
	Text[] prices;
	Text[] themeLabels;
	ThemesPanelScript themes;

	/// <summary>The main menu scene: background, diamond text, the closed shop, three theme buttons.</summary>
	void MainMenu ()
	{
		// Price texts in the order remove ads, 50, 100, 200 and 1000 diamonds, the same order the
		// shop test asserts.
		prices = new[] { NewText (), NewText (), NewText (), NewText (), NewText () };
		shop = Make<ShopPanelScript> ("removeAdsPriceText", prices [0], "fiftyDiamondPriceText", prices [1],
			"hundredDiamondPriceText", prices [2], "twoHundredDiamondPriceText", prices [3], "thousandDiamondPriceText", prices [4]);
		// The shop starts closed, so a purchase short of diamonds can be seen opening it.
		shop.gameObject.SetActive (false);
		background = new GameObject ("Background").AddComponent<SpriteRenderer> ();
		diamonds = NewText ();
		Make<UIMainMenu> ("bgImage", background, "diamondText", diamonds, "shopPanel", shop.gameObject);
		themeLabels = new[] { NewText (), NewText (), NewText () };
		for (int i = 0; i < themeLabels.Length; i++)
			Make<ThemeButtonScript> ("index", i, "diamondImage", new GameObject ("Diamond"), "diamondText", themeLabels [i]);
		themes = Make<ThemesPanelScript> ();
		Host.Step ();
	}

	[Fact]
	public void An_affordable_theme_is_bought_used_and_kept_after_a_restart ()
	{
		EncryptedPlayerPrefs.SetInt ("DiamondCount", 100);
		Boot ();
		MainMenu ();

		// Theme 2 costs 80: 100 leaves 20, and the diamond text follows.
		themes.ButtonTheme (2);

		Assert.Equal (20, Prefs ("DiamondCount"));
		Assert.Equal ("20", diamonds.text);
		Assert.Same (themeSprites [2], background.sprite);
		Assert.Equal ("Use", themeLabels [0].text);
		Assert.Equal ("Current", themeLabels [2].text);
		// The choice survives a restart: theme 2 is still shown and still current.
		Host.Restart ();
		Boot ();
		MainMenu ();
		Assert.Same (themeSprites [2], background.sprite);
		Assert.Equal ("Use", themeLabels [0].text);
		Assert.Equal ("Current", themeLabels [2].text);
	}

	[Theory]
	[InlineData (80, true)]
	[InlineData (79, false)]
	public void A_theme_at_its_price_is_bought_and_one_diamond_short_opens_the_shop (int diamondCount, bool bought)
	{
		EncryptedPlayerPrefs.SetInt ("DiamondCount", diamondCount);
		Boot ();
		MainMenu ();

		themes.ButtonTheme (1);

		Assert.Equal (bought ? 0 : 79, Prefs ("DiamondCount"));
		Assert.Equal (bought ? 1 : 0, Prefs ("ThemeIndex"));
		Assert.Equal (!bought, shop.gameObject.activeSelf);
	}

	[Fact]
	public void Free_and_bought_themes_switch_without_spending ()
	{
		// ThemeBought2 marks theme 2 as owned, so neither it nor the free theme 0 costs anything.
		EncryptedPlayerPrefs.SetInt ("ThemeBought2", 1);
		Boot ();
		MainMenu ();

		themes.ButtonTheme (2);
		Assert.Equal ("Current", themeLabels [2].text);
		themes.ButtonTheme (0);

		Assert.Equal (0, Prefs ("DiamondCount"));
		Assert.Same (themeSprites [0], background.sprite);
		Assert.Equal ("Current", themeLabels [0].text);
		Assert.Equal ("Use", themeLabels [2].text);
	}

	[Fact]
	public void The_shop_shows_the_store_prices_grants_nothing_unpaid_and_a_video_gives_a_diamond ()
	{
		Boot ();
		MainMenu ();
		shop.gameObject.SetActive (true);

		Assert.Equal (new[] { "$1.99", "$0.99", "$1.99", "$2.99", "$9.99" }, System.Array.ConvertAll (prices, p => p.text));
		shop.BuyRemoveAds ();
		shop.Buy50Diamond ();
		shop.Buy100Diamond ();
		shop.Buy200Diamond ();
		shop.Buy1000Diamond ();
		// Five buy calls make five requests and RestorePurchases adds none; nothing is granted
		// until a purchase completes.
		shop.RestorePurchases ();
		Assert.Equal (5, BillingStore.purchaseRequests.Count);
		Assert.Equal (0, Prefs ("RemoveAds"));
		Assert.Equal (0, Prefs ("DiamondCount"));

		// A rewarded video grants one diamond at once and updates the text.
		shop.ShowRewardedUnityAd ();

		Assert.Equal (1, Prefs ("DiamondCount"));
		Assert.Equal ("1", diamonds.text);
	}

	[Fact]
	public void A_completed_purchase_removes_ads_or_adds_its_diamonds ()
	{
		Boot ();
		MainMenu ();
		shop.BuyRemoveAds ();
		shop.Buy200Diamond ();

		// Requests are completed in call order: remove ads, then 200 diamonds.
		BillingStore.CompletePurchase (BillingStore.purchaseRequests [0]);
		BillingStore.CompletePurchase (BillingStore.purchaseRequests [1]);

		Assert.Equal (1, Prefs ("RemoveAds"));
		Assert.Equal (200, Prefs ("DiamondCount"));
		Assert.Equal ("200", diamonds.text);
	}

	[Fact]
	public void The_sorry_screen_splits_its_text_at_the_first_newline_and_sends_remove_ads_to_the_store ()
	{
		Boot ();
		Text first = NewText (), rest = NewText ();
		SorryScreenScript sorry = Make<SorryScreenScript> ("sorryScreenText1", first, "sorryScreenText2", rest);
		Host.Step ();

		// The text splits at its first newline only; the rest keeps its own newline.
		Assert.Equal ("We are sorry for the ads", first.text);
		Assert.Equal ("But this is a free app.\nWe need them to survive.", rest.text);
		// Remove ads loads MainMenu and sends one request; Continue hides the screen without
		// granting anything.
		sorry.ButtonRemoveAds ();
		Assert.Equal (new[] { "MainMenu" }, Host.loadedScenes);
		sorry.ButtonContinue ();
		Assert.False (sorry.gameObject.activeSelf);
		Assert.Single (BillingStore.purchaseRequests);
		Assert.Equal (0, Prefs ("RemoveAds"));
	}

	[Fact]
	public void The_in_game_sorry_overlay_hides_itself_after_remove_ads ()
	{
		Boot ();
		Text first = NewText (), rest = NewText ();
		SorryScreenGameScript sorry = Make<SorryScreenGameScript> ("sorryScreenText1", first, "sorryScreenText2", rest);
		Host.Step ();

		// The in-game overlay hides itself and loads no scene.
		sorry.ButtonRemoveAds ();

		Assert.Equal ("We are sorry for the ads", first.text);
		Assert.False (sorry.gameObject.activeSelf);
		Assert.Single (BillingStore.purchaseRequests);
		Assert.Empty (Host.loadedScenes);
	}
}
