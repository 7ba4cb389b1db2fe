/*
 * Turns successful Google Play purchases into game rewards: Start subscribes the handler to the
 * purchase event, and the handler compares the product id with the allSkus entries in order to
 * remove ads or unlock trucks.
 */
using UnityEngine;

public class IntegerInApps : MonoBehaviour
{
    public string[] allSkus;
    public string key;
    private static IntegerInApps _instance;
    public static IntegerInApps Instance
    {
        get
        {
            // Finds the scene object on first use; it stays null, and is searched again on each
            // access, while none exists.
            if (_instance == null)
            {
                _instance = FindObjectOfType<IntegerInApps>();

            }
            return _instance;
        }
    }
    void Start()
    {
        GoogleIAB.purchaseSucceededEvent += purchaseSucessEvent;
    }
    public void purchaseSucessEvent(GooglePurchase purchase)
    {
        Debug.Log("Purchased successfully");

        // allSkus needs six entries unless an earlier id matches; matches on entries three to five
        // do nothing.
        if (purchase.productId == allSkus[0])
        {
            //remove ads
            PromiseAdsManager.Instance.RemoveAds();
        }
        else if (purchase.productId == allSkus[1])
        {
            //level 1 truck unlock
            Store.obj.unlockTrucks();
        }
        else if (purchase.productId == allSkus[2])
        {
            //Level 2 truck unlock
            Store.obj.unlockLevelsTrucks();
        }
        else if (purchase.productId == allSkus[3])
        {
        }
        else if (purchase.productId == allSkus[4])
        {
        }
        else if (purchase.productId == allSkus[5])
        {
        }
    }

}
