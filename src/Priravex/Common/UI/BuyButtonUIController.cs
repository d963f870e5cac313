/*
 * Shows a product's price on a counter and starts its purchase. For in-app products, Refresh takes
 * a real-money price from the store or a fallback; otherwise it shows a gems, coins or unlock
 * price from the product's price data. Purchase can close the enclosing popup before handing the
 * product to the store manager.
 */
using UnityEngine;
using Priravex.BSM;
using TelleFen;

namespace Priravex.Common.UI 
{
	public class BuyButtonUIController : UIController 
	{
		protected ProductData data;

		public CounterUIController counterUIController;
		public bool closeParentBeforePurchase;

		protected override void InitControllers ()
		{
			base.InitControllers ();
			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			if (data != null && counterUIController != null)
			{
				// Real-money products prefer the store's localized price string for the Android
				// SKU. If the store returns none, the text is realPrice followed by
				// currencySymbol, so 1.99 and "$" give "1.99$".
				if (data.inappData != null && data.inappData.realPrice > 0)
				{
					string sku = data.inappData.androidId;
                    sku = data.inappData.androidId;
                    if (!string.IsNullOrEmpty(sku))
					{
						string sPrice = ShopManagerImpl.instance.GetInAppStorePrice(sku);
                        if (!string.IsNullOrEmpty(sPrice))
                        {
                            counterUIController.SetData(UICounterType.Text, sPrice, false);
                        }
                        else
                        {
                            counterUIController.SetData(UICounterType.Text, data.inappData.realPrice.ToString() + data.inappData.currencySymbol, false);
                        }
					}
				}
				else
				{
					counterUIController.SetData(getCounterType(), getPrice().ToString(), false);
				}
				counterUIController.Init(true);
			}
		}

		public void SetData(ProductData data)
		{
			this.data = data;
		}
		public void Purchase()
		{
			if (closeParentBeforePurchase)
			{
				UIPopUpController popUpController = GetComponentInParent<UIPopUpController>();
				if (popUpController != null)
				{
					Contexts.sharedInstance.gameState.CreateGameModePauseCommand(false);
					popUpController.Close(false);
				}
			}
			StoreManagerImpl.instance.BuyItem(data);
		}

		/// <summary>
		/// Hard coins take precedence over soft coins. With both at zero, the counter shows Unlock
		/// with progressionPrice; for example, hard 0 and soft 500 give Coins and 500.
		/// </summary>
		protected UICounterType getCounterType()
		{
			return data.priceData.hardCoinsPrice > 0 ? UICounterType.Gems:
				data.priceData.softCoinsPrice > 0 ? UICounterType.Coins : UICounterType.Unlock;
		}

		protected float getPrice()
		{
			return data.priceData.hardCoinsPrice > 0 ? data.priceData.hardCoinsPrice:
				data.priceData.softCoinsPrice > 0 ? data.priceData.softCoinsPrice : data.priceData.progressionPrice;
		}
	}
}
