using System.Collections.Generic;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Lists the products of the given special offers as cards under this object, for one
	/// placement. Refresh rebuilds the cards from the data.
	/// </summary>
	public class StoreSpecialOfferProductListUIController : UIController
	{
		public ProductUIController offerTemplate;

		protected List<SpecialOfferData> _offers;
		protected List<ProductUIController> _cards = new List<ProductUIController>();

		protected override void InitControllers()
		{
			base.InitControllers();

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			foreach (ProductUIController card in _cards)
			{
				if (card != null)
					Destroy(card.gameObject);
			}
			_cards.Clear();

			if (offerTemplate == null || _offers == null)
				return;

			foreach (SpecialOfferData offer in _offers)
			{
				if (offer == null || offer.products == null)
					continue;

				foreach (SpecialOfferProductData product in offer.products)
				{
					ProductUIController card = Instantiate(offerTemplate);
					card.transform.SetParent(transform);
					card.transform.localScale = Vector3.one;
					card.SetData(LocalizationManagerImpl.instance.GetTextValueByKey(product.offerName), product.icon, null, string.Empty);
					card.Init(true);
					_cards.Add(card);
				}
			}
		}

		public void SetData(List<SpecialOfferData> offers, Placement placement)
		{
			_offers = offers;
		}
	}
}
