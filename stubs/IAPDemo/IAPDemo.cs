// Stand-in for the in-app purchase script (the store's demo MonoBehaviour) that the coin shop calls.
// There is no store here: every purchase answers unpaid and credits nothing. Only a test's own call
// to ConfirmPurchaseForTest makes a purchase go through, by sending the game the product id as the
// real script does when the store confirms a payment.
using UnityEngine;

public class IAPDemo : MonoBehaviour
{
    /// <summary>Where the game's coin system listens for a confirmed purchase.</summary>
    public GameObject purchaseReceiver;

    public void PurchaseButtonClick(string productID)
    {
        Debug.Log("IAPDemo: purchase of " + productID + " not paid (no store in this build)");
    }

    public void ConfirmPurchaseForTest(string productID)
    {
        purchaseReceiver.SendMessage("GotInAppPurchase", productID, SendMessageOptions.RequireReceiver);
    }
}
