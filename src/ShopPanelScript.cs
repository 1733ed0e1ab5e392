/*
 * Drives the shop panel: each time it is enabled it copies the localized price strings from
 * Purchaser into its labels. Its button handlers forward each purchase, restore or rewarded-video
 * request to the matching singleton.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopPanelScript : MonoBehaviour
{
	[SerializeField]
	private Text removeAdsPriceText;

	[SerializeField]
	private Text tenDiamondPriceText;

	[SerializeField]
	private Text fiftyDiamondPriceText;

	[SerializeField]
	private Text hundredDiamondPriceText;

	[SerializeField]
	private Text twoHundredDiamondPriceText;

	[SerializeField]
	private Text thousandDiamondPriceText;

	/// <summary>
	/// Runs on every enable rather than once, so prices that Purchaser fills in later show up the
	/// next time the panel opens.
	/// </summary>
	private void OnEnable ()
	{
		removeAdsPriceText.text = Purchaser.instance.removeAdsLocalPrize;
		fiftyDiamondPriceText.text = Purchaser.instance.fiftyDiamondsLocalPrize;
		hundredDiamondPriceText.text = Purchaser.instance.hundredDiamondsLocalPrize;
		twoHundredDiamondPriceText.text = Purchaser.instance.twoHundredDiamondsLocalPrize;
		thousandDiamondPriceText.text = Purchaser.instance.thousandDiamondsLocalPrize;
	}

	/// <summary>
	/// Purchaser handles the purchase result; this panel only starts the request.
	/// </summary>
	public void BuyRemoveAds ()
	{
		Purchaser.instance.BuyRemoveAds ();
	}

	public void Buy50Diamond ()
	{
		Purchaser.instance.Buy50Diamond ();
	}

	public void Buy100Diamond ()
	{
		Purchaser.instance.Buy100Diamond ();
	}

	public void Buy200Diamond ()
	{
		Purchaser.instance.Buy200Diamond ();
	}

	public void Buy1000Diamond ()
	{
		Purchaser.instance.Buy1000Diamond ();
	}

	public void RestorePurchases ()
	{
		Purchaser.instance.RestorePurchases ();
	}

	/// <summary>
	/// Routes to IronSourceController with RewardedResult.OneDiamond, not to UnityAdsManager.
	/// </summary>
	public void ShowRewardedUnityAd ()
	{
		IronSourceController.instance.ShowRewardedVideo (RewardedResult.OneDiamond);
	}
}
