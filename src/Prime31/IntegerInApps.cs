/*
 * Holds the SKU list and billing key, and turns a consumed purchase into a saved reward. Instance
 * finds the component in the scene on first use. purchaseSucessEvent matches the product id
 * against allSkus by position: index 0 removes ads, 1 and 2 unlock levels or bikes, 3 unlocks
 * both, and 4 to 8 add coins. All results go to PlayerPrefs.
 */
using UnityEngine;

namespace Prime31
{
    public class IntegerInApps : MonoBehaviour
    {
        public string[] allSkus;

        public string key;

        static IntegerInApps _instance;

        public static IntegerInApps Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The result is cached. If no component exists it stays null, and every later
                    // call searches again.
                    _instance = FindObjectOfType<IntegerInApps>();
                }
                return _instance;
            }
        }



        void Start()
        {

        }

        public void purchaseSucessEvent(GooglePurchase purchase)
        {
            int coins = PlayerPrefs.GetInt(gameEnum.Earnedcash);
            Debug.Log("Purchased successfully");
            // The chain reads allSkus[0] up to allSkus[8] until one matches. A shorter array
            // throws once the chain reaches a missing index.
            if (purchase.productId == allSkus[0])
            {
                PlayerPrefs.SetString("NoAds", "true");
            }
            else if (purchase.productId == allSkus[1])
            {
                // Sets the count to 21 rather than adding to it.
                PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,21);
            }
            else if (purchase.productId == allSkus[2])
            {
                PlayerPrefs.SetString(gameEnum.Bikesunlocked, "111111111asdf");
            }
            else if (purchase.productId == allSkus[3])
            {
                PlayerPrefs.SetString(gameEnum.Bikesunlocked, "111111111asdf");
                PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 21);
            }
            else if (purchase.productId == allSkus[4])
            {
                coins += 25000;
            }
            else if (purchase.productId == allSkus[5])
            {
                coins += 50000;
            }
            else if (purchase.productId == allSkus[6])
            {
                coins += 100000;
            }
            else if (purchase.productId == allSkus[7])
            {
                coins += 150000;
            }
            else if (purchase.productId == allSkus[8])
            {
                coins += 200000;
            }
            // Runs for every product, so non-coin purchases write the old balance back unchanged.
            // For example, 1000 coins plus allSkus[5] saves 51000.
            PlayerPrefs.SetInt(gameEnum.Earnedcash, coins);

        }
    }
}
