// Stand-in for the billing service: a purchase answers unpaid and nothing is bought. Only a
// test's own call to testPaysNextPurchase lets the next purchase go through.
using System;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public static class GoogleIAB
{
	/// <summary>Handed each purchase that went through.</summary>
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	static bool payNext;

	public static void testPaysNextPurchase()
	{
		payNext = true;
	}

	public static void purchaseProduct(string sku)
	{
		if (!payNext)
		{
			Debug.Log("purchase of " + sku + " did not go through");
			return;
		}
		payNext = false;
		if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = sku });
	}
}
