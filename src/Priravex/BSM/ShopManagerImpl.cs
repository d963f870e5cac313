/*
 * Connects the game to Unity IAP. On init it registers every in-app product from DataManagerImpl
 * as a consumable, keyed by its Android id, and keeps the controller the store hands back in
 * OnInitialized. BuyInApp and the price lookups go through that controller, so they fail or return
 * null until initialization answers. Store answers become the static OnPurchaseFinished and
 * OnPurchaseInAppFailed events that other managers subscribe to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Priravex.Common;
using Priravex.Common.UI;

namespace Priravex.BSM
{
	/// <summary>
	/// In-app purchases through Unity IAP. The store is set up with the in-app products of the data;
	/// a purchase shows the connecting pop-up and the store's answer becomes OnPurchaseFinished or
	/// OnPurchaseInAppFailed.
	/// </summary>
	public class ShopManagerImpl : Manager, IStoreListener
	{
		public static ShopManagerImpl instance { get { return Singleton<ShopManagerImpl>.instance; } }

		public class PurchaseFinishedState
		{
			public string productId;
			public Product storeProduct;
			public string receipt;
			public string signature;
			public string transactionId;
			public int validationState;
		}

		public static event Action<PurchaseFinishedState> OnPurchaseFinished;
		public static event Action<string> OnPurchaseInAppFailed;

		protected IStoreController _storeController;

		protected override void InitActions(bool forceInit)
		{
			base.InitActions(forceInit);
			// Once a controller is held, a later InitActions does not register the products again.
			if (_storeController == null)
			{
				ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
				List<ProductInAppData> inAppProducts = Singleton<DataManagerImpl>.instance.GetInAppProductsData();
				if (inAppProducts != null)
				{
					foreach (ProductInAppData inAppProduct in inAppProducts)
					{
						builder.AddProduct(inAppProduct.androidId, ProductType.Consumable);
					}
				}
				UnityPurchasing.Initialize(this, builder);
			}
		}

		public void BuyInApp(string productId)
		{
			Singleton<PopUpManagerImpl>.instance.ShowForcedPopUp((int)PopUpType.Connecting);
			Product product = getStoreProduct(productId);
			if (product != null && product.availableToPurchase)
			{
				_storeController.InitiatePurchase(product);
			}
			else
			{
				// Reports the failure through the same path as a store failure. The reason is
				// PurchasingUnavailable before the store has initialized, and ProductUnavailable
				// for an unknown or unsellable id.
				OnPurchaseFailed(product, _storeController == null ? PurchaseFailureReason.PurchasingUnavailable : PurchaseFailureReason.ProductUnavailable);
			}
		}

		/// <summary>
		/// The store's localized price, or null before the store has answered; callers then show the
		/// configured one.
		/// </summary>
		public string GetInAppStorePrice(string sku)
		{
			Product product = getStoreProduct(sku);
			return product != null ? product.metadata.localizedPriceString : null;
		}

		protected Product getStoreProduct(string productId)
		{
			// Returns null for an empty id or before initialization, so callers never touch an
			// absent controller.
			return _storeController != null && !string.IsNullOrEmpty(productId) ? _storeController.products.WithID(productId) : null;
		}

		#region Store answers

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			_storeController = controller;
		}

		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
		{
			Product product = e.purchasedProduct;
			Debug.Log("[" + GetType().Name + "] Purchase paid: " + product.definition.id);
			if (OnPurchaseFinished != null)
			{
				PurchaseFinishedState state = new PurchaseFinishedState();
				state.productId = product.definition.id;
				state.storeProduct = product;
				state.receipt = product.receipt;
				state.transactionId = product.transactionID;
				OnPurchaseFinished(state);
			}
			// Complete tells Unity IAP the purchase is finished, so it is not delivered again on
			// the next start. This happens even when nothing listens to OnPurchaseFinished.
			return PurchaseProcessingResult.Complete;
		}

		public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
		{
			Debug.Log("[" + GetType().Name + "] Purchase not paid: " + (product != null ? product.definition.id : null) + " (" + reason + ")");
			if (OnPurchaseInAppFailed != null)
			{
				OnPurchaseInAppFailed(reason.ToString());
			}
		}

		#endregion
	}
}
