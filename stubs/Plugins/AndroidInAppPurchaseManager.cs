// Stand-in for the plugin suite's in-app billing client. It answers unpaid: every purchase fails
// as not paid, unless a test marked that sku paid with MarkPaidForTestsOnly.
using System;
using System.Collections.Generic;
using UnityEngine;

public class BillingResult
{
    public bool IsSuccess;
    public int Response;
    public string Message;
    public GooglePurchaseTemplate Purchase;
}

public class GooglePurchaseTemplate
{
    public string SKU;
}

public class GoogleProductTemplate
{
    public string Title;
}

public class GoogleInventory
{
    public List<GoogleProductTemplate> Products = new List<GoogleProductTemplate>();
    internal readonly List<GooglePurchaseTemplate> Purchases = new List<GooglePurchaseTemplate>();

    public bool IsProductPurchased(string sku)
    {
        return Purchases.Exists(p => p.SKU == sku);
    }
}

public class AndroidInAppPurchaseManager
{
    public const int RESPONSE_OK = 0;
    public const int RESPONSE_NOT_PAID = 6;
    public const int RESPONSE_ITEM_NOT_OWNED = 8;

    static readonly string[] productIds = { "1000coins", "2500coins", "5500coins", "removeads" };

    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;
    public static event Action<BillingResult> ActionProductPurchased;
    public static event Action<BillingResult> ActionProductConsumed;

    public static readonly AndroidInAppPurchaseManager Client = new AndroidInAppPurchaseManager();

    public readonly GoogleInventory Inventory = new GoogleInventory();

    readonly HashSet<string> paidForTests = new HashSet<string>();

    AndroidInAppPurchaseManager()
    {
    }

    // For tests alone: the next Purchase of this sku succeeds, as if it had been paid once.
    public void MarkPaidForTestsOnly(string sku)
    {
        paidForTests.Add(sku);
    }

    public void Connect()
    {
        Debug.Log("Billing: connected (stand-in store, answers unpaid)");
        Raise(ActionBillingSetupFinished, Result(true, RESPONSE_OK, "Billing setup finished (stand-in)", null));
    }

    public void RetrieveProducDetails()
    {
        Inventory.Products.Clear();
        foreach (string id in productIds)
        {
            Inventory.Products.Add(new GoogleProductTemplate { Title = id });
        }
        Raise(ActionRetrieveProducsFinished, Result(true, RESPONSE_OK, "Products retrieved (stand-in)", null));
    }

    public void Purchase(string sku)
    {
        BillingResult result;
        if (paidForTests.Remove(sku))
        {
            GooglePurchaseTemplate purchase = new GooglePurchaseTemplate { SKU = sku };
            Inventory.Purchases.Add(purchase);
            result = Result(true, RESPONSE_OK, "Purchase of " + sku + " succeeded (marked paid by a test)", purchase);
        }
        else
        {
            result = Result(false, RESPONSE_NOT_PAID, "Purchase of " + sku + " failed: not paid (stand-in store)", null);
        }
        Raise(ActionProductPurchased, result);
    }

    public void Consume(string sku)
    {
        GooglePurchaseTemplate purchase = Inventory.Purchases.Find(p => p.SKU == sku);
        BillingResult result;
        if (purchase != null)
        {
            Inventory.Purchases.Remove(purchase);
            result = Result(true, RESPONSE_OK, "Consumed " + sku, purchase);
        }
        else
        {
            result = Result(false, RESPONSE_ITEM_NOT_OWNED, "Consume of " + sku + " failed: item not owned", null);
        }
        Raise(ActionProductConsumed, result);
    }

    static BillingResult Result(bool ok, int response, string message, GooglePurchaseTemplate purchase)
    {
        return new BillingResult { IsSuccess = ok, Response = response, Message = message, Purchase = purchase };
    }

    static void Raise(Action<BillingResult> handler, BillingResult result)
    {
        if (handler != null)
        {
            handler(result);
        }
    }
}
