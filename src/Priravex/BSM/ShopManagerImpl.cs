// Stand-in for the in-app store (Unity IAP): every purchase ends unpaid and the store gives no prices.
using System;
using UnityEngine;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// In-app purchases. Each BuyInApp is answered with OnPurchaseInAppFailed; nothing is paid, so
	/// OnPurchaseFinished is never raised.
	/// </summary>
	public class ShopManagerImpl : Manager
	{
		public static ShopManagerImpl instance { get { return Singleton<ShopManagerImpl>.instance; } }

		public class PurchaseFinishedState
		{
			public string productId;
			public UnityEngine.Purchasing.Product storeProduct;
			public string receipt;
			public string signature;
			public string transactionId;
			public int validationState;
		}

		public static event Action<PurchaseFinishedState> OnPurchaseFinished;
		public static event Action<string> OnPurchaseInAppFailed;

		public void BuyInApp(string productId)
		{
			Debug.Log("[" + GetType().Name + "] Purchase not paid: " + productId);
			if (OnPurchaseInAppFailed != null)
			{
				OnPurchaseInAppFailed("PurchasingUnavailable");
			}
		}

		/// <summary>
		/// No store price is known; callers show the configured one.
		/// </summary>
		public string GetInAppStorePrice(string sku)
		{
			return null;
		}
	}
}
