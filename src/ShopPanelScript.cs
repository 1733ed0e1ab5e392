using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Copies Purchaser's localized price strings into the shop texts and forwards button presses to
/// Purchaser.
/// </summary>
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
	/// Runs on every enable, so prices that arrive after the first opening show the next time the
	/// panel opens.
	/// </summary>
	private void OnEnable ()
	{
		removeAdsPriceText.text = SingletonBehaviour<Purchaser>.instance.removeAdsLocalPrize;
		fiftyDiamondPriceText.text = SingletonBehaviour<Purchaser>.instance.fiftyDiamondsLocalPrize;
		hundredDiamondPriceText.text = SingletonBehaviour<Purchaser>.instance.hundredDiamondsLocalPrize;
		twoHundredDiamondPriceText.text = SingletonBehaviour<Purchaser>.instance.twoHundredDiamondsLocalPrize;
		thousandDiamondPriceText.text = SingletonBehaviour<Purchaser>.instance.thousandDiamondsLocalPrize;
	}

	public void BuyRemoveAds ()
	{
		SingletonBehaviour<Purchaser>.instance.BuyRemoveAds ();
	}

	public void Buy50Diamond ()
	{
		SingletonBehaviour<Purchaser>.instance.Buy50Diamond ();
	}

	public void Buy100Diamond ()
	{
		SingletonBehaviour<Purchaser>.instance.Buy100Diamond ();
	}

	public void Buy200Diamond ()
	{
		SingletonBehaviour<Purchaser>.instance.Buy200Diamond ();
	}

	public void Buy1000Diamond ()
	{
		SingletonBehaviour<Purchaser>.instance.Buy1000Diamond ();
	}

	public void RestorePurchases ()
	{
		SingletonBehaviour<Purchaser>.instance.RestorePurchases ();
	}

	/// <summary>
	/// Routes to IronSourceController with RewardedResult.OneDiamond, not to UnityAdsManager.
	/// </summary>
	public void ShowRewardedUnityAd ()
	{
		SingletonBehaviour<IronSourceController>.instance.ShowRewardedVideo (RewardedResult.OneDiamond);
	}
}
