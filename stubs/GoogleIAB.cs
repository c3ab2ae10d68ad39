// Stand-in for the Google billing plugin: a purchase answers unpaid unless a test has marked the product paid.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return "GooglePurchase " + productId; }
}

public class GoogleSkuInfo
{
	public string productId, price;
	public override string ToString() { return "GoogleSkuInfo " + productId + " " + price; }
}

public static class GoogleIABManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent, queryInventoryFailedEvent, consumePurchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent, consumePurchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
}

/// Answers every call at once through GoogleIABManager's events.
public static class GoogleIAB
{
	static HashSet<string> paid = new HashSet<string>(), owned = new HashSet<string>();

	/// For tests only: purchases of this product are paid from now on, until the host's next cold start.
	public static void markPaid(string sku) { paid = new HashSet<string>(paid) { sku }; }

	public static void init(string key) { Debug.Log("GoogleIAB.init(" + key + ")"); }

	public static void queryInventory(string[] skus)
	{
		Debug.Log("GoogleIAB.queryInventory(" + string.Join(", ", skus) + ")");
		List<GooglePurchase> purchases = new List<GooglePurchase>();
		foreach (string s in owned) purchases.Add(new GooglePurchase { productId = s });
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string s in skus) infos.Add(new GoogleSkuInfo { productId = s, price = "$0.99" });
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(purchases, infos);
	}

	public static void purchaseProduct(string sku)
	{
		Debug.Log("GoogleIAB.purchaseProduct(" + sku + ")");
		if (!paid.Contains(sku))
		{
			GoogleIABManager.purchaseFailedEvent?.Invoke("Purchase not paid: " + sku, 1);
			return;
		}
		owned.Add(sku);
		GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
	}

	public static void consumeProduct(string sku)
	{
		Debug.Log("GoogleIAB.consumeProduct(" + sku + ")");
		if (owned.Remove(sku)) GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else GoogleIABManager.consumePurchaseFailedEvent?.Invoke("Item not owned: " + sku);
	}
}

namespace Prime31
{
	public static class Utils
	{
		/// Prints the object, or each item of a list.
		public static void logObject(object obj)
		{
			if (obj is IEnumerable list && !(obj is string)) foreach (object o in list) Debug.Log(o);
			else Debug.Log(obj);
		}
	}
}
