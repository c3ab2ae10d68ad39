/*
 * Runs Google in-app billing through the Prime31 plugin. Start sets billing up with the key from
 * IntegerInApps, subscribes to the plugin's static events, and queries the inventory for every
 * SKU. Rewards are never granted at purchase time. A successful purchase is consumed first, and
 * only a successful consume calls IntegerInApps.purchaseSucessEvent. Owned items found by an
 * inventory query are consumed the same way, so they are rewarded through the same path.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Prime31
{
    public class IntegerInAppManager : MonoBehaviour
    {
        /// <summary>
        /// Null until the first successful inventory query, then replaced on each one.
        /// </summary>
        public static List<GoogleSkuInfo> storeProducts;

        void Start()
        {
            if (!string.IsNullOrEmpty(IntegerInApps.Instance.key))
            {
                // An empty key skips init, but the handlers are still subscribed and the inventory
                // query below still runs.
                GoogleIAB.init(IntegerInApps.Instance.key);
            }


            // Listen to all impossible-to-miss events

            GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
            GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
            GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
            GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
            GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
            GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
            GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
            GoogleIAB.queryInventory(IntegerInApps.Instance.allSkus);

            print("InApp initialize the store");



        }

        void billingSupportedEvent()
        {
            Debug.Log("InApp billingSupportedEvent");
        }

        void billingNotSupportedEvent(string error)
        {
            Debug.Log("InApp billingNotSupportedEvent: " + error);
        }

        void purchaseSucceededEvent(GooglePurchase purchase)
        {
            Debug.Log("InApp purchased Item=" + purchase.productId);
            // Consuming lets the item be bought again. The reward waits for
            // consumePurchaseSucceededEvent.
            GoogleIAB.consumeProduct(purchase.productId);
        }

        void purchaseFailedEvent(string error, int response)
        {
            Debug.Log("purchaseFailedEvent: " + error + ", response: " + response);
            // Re-querying means any purchase the store still lists as owned gets consumed, and
            // therefore rewarded, in queryInventorySucceededEvent.
            GoogleIAB.queryInventory(IntegerInApps.Instance.allSkus);
        }

        /// <summary>
        /// A failed query leaves storeProducts as it was.
        /// </summary>
        void queryInventoryFailedEvent(string error)
        {
        }

        void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
        {
            storeProducts = skus;
            Debug.Log(string.Format("queryInventorySucceededEvent.=="));
            Utils.logObject(purchases);
            Utils.logObject(skus);

            foreach (GooglePurchase p in purchases)
            {
                Debug.Log("InApp found owned Item Warning..###" + p.productId);

                // Every owned product is consumed, so each one leads to a reward call once its
                // consume succeeds.
                GoogleIAB.consumeProduct(p.productId);
            }

            foreach (GoogleSkuInfo s in skus)
            {
                Debug.Log("InApp found items and price =" + s.price);
            }
        }

        void consumePurchaseSucceededEvent(GooglePurchase purchase)
        {
            Debug.Log("consumePurchaseSucceededEvent: " + purchase.productId);
            IntegerInApps.Instance.purchaseSucessEvent(purchase);
        }

        void consumePurchaseFailedEvent(string error)
        {
            Debug.Log("consumePurchaseFailedEvent: " + error);
        }
    }
}
