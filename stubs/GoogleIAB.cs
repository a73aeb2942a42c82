/*
 * Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase). It
 * reaches no store and answers unpaid: purchaseProduct prints the product asked for and never raises
 * purchaseSucceededEvent, so no purchase succeeds. consumeProduct raises
 * consumePurchaseSucceededEvent for that product.
 */
using System;

public class GooglePurchase {
	public string productId;
}

public static class GoogleIABManager {
#pragma warning disable 67
	public static event Action<GooglePurchase> purchaseSucceededEvent;
#pragma warning restore 67
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;

	internal static void ConsumeSucceeded(string productId) {
		consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = productId });
	}
}

public static class GoogleIAB {
	/// <summary>The product last asked for.</summary>
	public static string requested;

	public static void init(string publicKey) {
	}

	public static void purchaseProduct(string productId) {
		requested = productId;
		Console.WriteLine("store: " + productId + " (unpaid)");
	}

	public static void consumeProduct(string productId) {
		GoogleIABManager.ConsumeSucceeded(productId);
	}
}
