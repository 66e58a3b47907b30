// Stand-in for the Unity IAP package (UnityEngine.Purchasing): IAPButton, the purchase button of a
// coin pack. There is no store here, so a purchase is never paid: it prints that and calls nothing.
// Only a test's own call sets storeConfirms, which makes it complete the purchase (call the listener).
using System;

namespace UnityEngine.Purchasing
{
	public class IAPButton : MonoBehaviour
	{
		public static bool storeConfirms;
		public string productId;
		public Action onPurchaseComplete;

		// What the pack's click calls.
		public void PurchaseProduct ()
		{
			if (storeConfirms)
				onPurchaseComplete ();
			else
				Console.WriteLine ("Unity IAP: the purchase of " + productId + " was not paid");
		}
	}
}
