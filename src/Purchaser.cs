using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// In-app purchases: registers the products with the store, keeps their local prices for the
/// shop, asks the store for a product on each buy, and grants what a completed purchase bought.
/// </summary>
public class Purchaser : SingletonBehaviour<Purchaser>, IBillingListener
{
	private const string RemoveAdsProduct = "remove_ads";
	private const string FiftyDiamondsProduct = "diamonds_50";
	private const string HundredDiamondsProduct = "diamonds_100";
	private const string TwoHundredDiamondsProduct = "diamonds_200";
	private const string ThousandDiamondsProduct = "diamonds_1000";

	private static readonly Dictionary<string, int> diamondPacks = new Dictionary<string, int> {
		{ FiftyDiamondsProduct, 50 }, { HundredDiamondsProduct, 100 },
		{ TwoHundredDiamondsProduct, 200 }, { ThousandDiamondsProduct, 1000 }
	};

	public string removeAdsLocalPrize = string.Empty;
	public string fiftyDiamondsLocalPrize = string.Empty;
	public string hundredDiamondsLocalPrize = string.Empty;
	public string twoHundredDiamondsLocalPrize = string.Empty;
	public string thousandDiamondsLocalPrize = string.Empty;

	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad (gameObject);
		// Default prices in dollars; the store answers each product's price in the player's currency.
		BillingStore.Initialize (this, new Dictionary<string, decimal> {
			{ RemoveAdsProduct, 1.99m }, { FiftyDiamondsProduct, 0.99m }, { HundredDiamondsProduct, 1.99m },
			{ TwoHundredDiamondsProduct, 2.99m }, { ThousandDiamondsProduct, 9.99m }
		});
		removeAdsLocalPrize = BillingStore.GetLocalizedPrice (RemoveAdsProduct);
		fiftyDiamondsLocalPrize = BillingStore.GetLocalizedPrice (FiftyDiamondsProduct);
		hundredDiamondsLocalPrize = BillingStore.GetLocalizedPrice (HundredDiamondsProduct);
		twoHundredDiamondsLocalPrize = BillingStore.GetLocalizedPrice (TwoHundredDiamondsProduct);
		thousandDiamondsLocalPrize = BillingStore.GetLocalizedPrice (ThousandDiamondsProduct);
	}

	public void BuyRemoveAds ()
	{
		BillingStore.Purchase (RemoveAdsProduct);
	}

	public void Buy50Diamond ()
	{
		BillingStore.Purchase (FiftyDiamondsProduct);
	}

	public void Buy100Diamond ()
	{
		BillingStore.Purchase (HundredDiamondsProduct);
	}

	public void Buy200Diamond ()
	{
		BillingStore.Purchase (TwoHundredDiamondsProduct);
	}

	public void Buy1000Diamond ()
	{
		BillingStore.Purchase (ThousandDiamondsProduct);
	}

	public void RestorePurchases ()
	{
		BillingStore.RestoreTransactions (done => Debug.Log ("Restore finished: " + done + "; each restored purchase is granted as it arrives."));
	}

	/// <summary>
	/// Adds to the stored diamonds and refreshes the main menu's texts when a menu is open.
	/// </summary>
	public void DiamondAdd (int count)
	{
		EncryptedPlayerPrefs.SetInt ("DiamondCount", EncryptedPlayerPrefs.GetInt ("DiamondCount", 0) + count);
		if (UIMainMenu.instance != null) {
			UIMainMenu.instance.SetDiamondTexts ();
		}
	}

	public void OnPurchaseCompleted (string productId)
	{
		if (productId == RemoveAdsProduct) {
			EncryptedPlayerPrefs.SetInt ("RemoveAds", 1);
		} else if (diamondPacks.ContainsKey (productId)) {
			DiamondAdd (diamondPacks [productId]);
		}
	}

	public void OnPurchaseFailed (string productId, string reason)
	{
		Debug.Log ("Purchase of " + productId + " failed: " + reason);
	}
}
