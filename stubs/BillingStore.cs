// Stand-in for the app store's billing service, which is not rebuilt here. It answers unpaid:
// every purchase is declined and a restore finds nothing. Only a test's own call to
// CompletePurchase completes a purchase.
using System;
using System.Collections.Generic;
using System.Globalization;

public interface IBillingListener
{
	void OnPurchaseCompleted (string productId);

	void OnPurchaseFailed (string productId, string reason);
}

public static class BillingStore
{
	static IBillingListener listener;
	static readonly Dictionary<string, decimal> products = new Dictionary<string, decimal> ();

	/// <summary>Products the app asked to buy, in order.</summary>
	public static readonly List<string> purchaseRequests = new List<string> ();

	/// <summary>Registers the app's products, each with its default price in dollars.</summary>
	public static void Initialize (IBillingListener billingListener, IDictionary<string, decimal> defaultPrices)
	{
		listener = billingListener;
		foreach (var p in defaultPrices)
			products [p.Key] = p.Value;
	}

	public static string GetLocalizedPrice (string productId)
	{
		return "$" + products [productId].ToString ("0.00", CultureInfo.InvariantCulture);
	}

	public static void Purchase (string productId)
	{
		purchaseRequests.Add (productId);
		listener.OnPurchaseFailed (productId, "payment declined");
	}

	/// <summary>Calls back with true once the store has looked, and replays no purchase.</summary>
	public static void RestoreTransactions (Action<bool> done)
	{
		done (true);
	}

	/// <summary>For a test only: the store reports the purchase as paid.</summary>
	public static void CompletePurchase (string productId)
	{
		listener.OnPurchaseCompleted (productId);
	}

	internal static void Reset ()
	{
		listener = null;
		products.Clear ();
		purchaseRequests.Clear ();
	}
}
