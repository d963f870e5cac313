using System.Collections.Generic;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Lists the products of the given special offers under this object, for one placement: each
	/// as a store pack (its name, contents and buy button), bought through the store like any
	/// other product. Refresh rebuilds the packs from the data, leaving out an offer the player has bought.
	/// </summary>
	public class StoreSpecialOfferProductListUIController : UIController
	{
		public ProductPackUIController offerTemplate;

		protected List<SpecialOfferData> _offers;
		protected List<ProductPackUIController> _cards = new List<ProductPackUIController>();

		protected override void InitControllers()
		{
			base.InitControllers();

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			foreach (ProductPackUIController card in _cards)
			{
				if (card != null)
					Destroy(card.gameObject);
			}
			_cards.Clear();

			if (offerTemplate == null || _offers == null)
				return;

			PlayerSpecialOfferData playerOffers = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerSpecialoffers();
			foreach (SpecialOfferData offer in _offers)
			{
				if (offer == null || offer.products == null || (playerOffers != null && playerOffers.specialOffers != null &&
					playerOffers.specialOffers.Exists(s => s.specialOfferId == offer.id && s.state == PlayerSpecialOfferState.Bought)))
					continue;

				foreach (SpecialOfferProductData product in offer.products)
				{
					ProductPackUIController card = Instantiate(offerTemplate);
					card.transform.SetParent(transform);
					card.transform.localScale = Vector3.one;
					card.SetData(toProduct(product));
					card.Init(true);
					_cards.Add(card);
				}
			}
		}

		/// <summary>
		/// The offer product as a store product: its name, icon, contents, and its price (the
		/// in-app product's, or coins for an offer that is not in-app).
		/// </summary>
		protected ProductData toProduct(SpecialOfferProductData offerProduct)
		{
			ProductData product = new ProductData();
			product.id = offerProduct.id;
			product.gameName = offerProduct.offerName;
			product.thumbnail = offerProduct.icon;
			product.inappData = offerProduct.isInApp ? offerProduct.inAppData : null;
			product.priceData.softCoinsPrice = offerProduct.isInApp ? 0 : offerProduct.price;
			foreach (SpecialOfferProductInfo info in offerProduct.products)
			{
				ProductContentData content = new ProductContentData();
				content.packId = offerProduct.id;
				content.productId = info.productId;
				content.amount = info.amount;
				product.productContent.Add(content);
			}
			return product;
		}

		public void SetData(List<SpecialOfferData> offers, Placement placement)
		{
			_offers = offers;
		}
	}
}
