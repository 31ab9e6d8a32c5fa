// Stand-in for Stan's Assets' Android billing (AndroidInAppPurchaseManager, BillingResult, GooglePurchaseTemplate; the store is not available here): every purchase comes back unpaid and nothing is owned, unless a test grants it.
using System;
using System.Collections.Generic;

public class GooglePurchaseTemplate
{
	public string SKU;
	public string OriginalJson;
	public string Signature;
}

public class BillingResult
{
	public readonly bool IsSuccess;
	public readonly GooglePurchaseTemplate Purchase;

	public BillingResult(bool isSuccess, GooglePurchaseTemplate purchase)
	{
		IsSuccess = isSuccess;
		Purchase = purchase;
	}
}

public class AndroidInventory
{
	internal readonly Dictionary<string, GooglePurchaseTemplate> purchases = new Dictionary<string, GooglePurchaseTemplate>();

	public bool IsProductPurchased(string SKU)
	{
		return purchases.ContainsKey(SKU);
	}

	public GooglePurchaseTemplate GetPurchaseDetails(string SKU)
	{
		GooglePurchaseTemplate p;
		return purchases.TryGetValue(SKU, out p) ? p : null;
	}
}

public class AndroidInAppPurchaseManager
{
	static readonly AndroidInAppPurchaseManager client = new AndroidInAppPurchaseManager();
	static readonly Dictionary<string, GooglePurchaseTemplate> testGrants = new Dictionary<string, GooglePurchaseTemplate>();

	public static event Action<BillingResult> ActionProductPurchased = delegate { };
	public static event Action<BillingResult> ActionRetrieveProducsFinished = delegate { };

	public static AndroidInAppPurchaseManager Client { get { return client; } }

	readonly List<string> products = new List<string>();
	readonly AndroidInventory inventory = new AndroidInventory();

	public AndroidInventory Inventory { get { return inventory; } }

	// Test hook: the next purchase of this SKU is paid, with this receipt. Nothing else ever pays.
	public static void GrantPurchaseForTest(string SKU, string originalJson, string signature)
	{
		testGrants[SKU] = new GooglePurchaseTemplate { SKU = SKU, OriginalJson = originalJson, Signature = signature };
	}

	public void AddProduct(string SKU)
	{
		if (!products.Contains(SKU)) products.Add(SKU);
	}

	/// <summary>
	/// Does nothing: no store connection is opened and no setup result is reported, where the real
	/// manager connects to Google Play billing first.
	/// </summary>
	public void Connect()
	{
	}

	public void Purchase(string SKU)
	{
		GooglePurchaseTemplate paid;
		if (testGrants.TryGetValue(SKU, out paid))
		{
			testGrants.Remove(SKU);
			inventory.purchases[SKU] = paid;
			ActionProductPurchased(new BillingResult(true, paid));
			return;
		}
		ActionProductPurchased(new BillingResult(false, null));
	}

	public void Consume(string SKU)
	{
		inventory.purchases.Remove(SKU);
	}

	public void RetrieveProducDetails()
	{
		ActionRetrieveProducsFinished(new BillingResult(true, null));
	}
}
