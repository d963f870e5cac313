/*
 * Draws one store product: its localized name, its thumbnail, one card per content entry and a buy
 * button. The product comes either by id, looked up in LoadData, or as a ready ProductData from
 * SetData(ProductData). Each SetData clears the other source. InitControllers builds the content
 * cards and sets up the buy button, then Refresh redraws the name, thumbnail and button from
 * _data.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	/// <summary>
	/// One store pack: its name, thumbnail and one card per content entry, with its buy button.
	/// </summary>
	public class ProductPackUIController : UIController
	{
		protected string _productId;
		protected ProductData _data;
		protected List<ProductUIController> _cachedCards = new List<ProductUIController>();

		public TextMeshProUGUI nameText;
		public ThumbnailUIController thumbnailUIController;
		public ProductUIController contentTemplate;
		public Transform contentContainer;
		public BuyButtonUIController buyButtonUIController;

		protected override void LoadData()
		{
			base.LoadData();

			// Skipped when the pack was given a ProductData directly, so that product is kept.
			if (!string.IsNullOrEmpty(_productId))
				_data = StoreManagerImpl.instance.GetProductData(_productId);
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			buildContent();

			if (buyButtonUIController != null && _data != null)
			{
				buyButtonUIController.SetData(_data);
				buyButtonUIController.Init(true);
			}

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			if (_data == null)
				return;

			if (nameText != null)
			{
				nameText.text = LocalizationManagerImpl.instance.GetTextValueByKey(_data.gameName);
			}

			if (thumbnailUIController != null)
			{
				thumbnailUIController.SetData(_data.thumbnail);
				thumbnailUIController.Init(true);
			}

			if (buyButtonUIController != null)
			{
				buyButtonUIController.Refresh();
			}
		}

		public void SetData(string productId)
		{
			_productId = productId;
			// Cleared so that the product of the new id is looked up, not the old product kept.
			_data = null;
		}

		/// <summary>
		/// A product that is not in the store's data (a special offer's).
		/// </summary>
		public void SetData(ProductData data)
		{
			_productId = null;
			_data = data;
		}

		/// <summary>
		/// Rebuilds one card per content entry whose product exists.
		/// </summary>
		protected void buildContent()
		{
			foreach (ProductUIController card in _cachedCards)
			{
				if (card != null)
					Destroy(card.gameObject);
			}
			_cachedCards.Clear();

			if (_data == null || _data.productContent == null || contentTemplate == null || contentContainer == null)
				return;

			foreach (ProductContentData content in _data.productContent)
			{
				ProductData product = StoreManagerImpl.instance.GetProductData(content.productId);
				if (product != null)
				{
					ProductUIController card = Instantiate(contentTemplate);
					card.transform.SetParent(contentContainer);
					card.transform.localScale = Vector3.one;
					// The amount goes in as text, which useFormatX shows as, for example, "x3".
					// The thumbnail and description come from the content's own product, not from
					// the pack.
					card.SetData(content.amount.ToString(), product.thumbnail, product, product.description);
					card.useFormatX = true;
					card.Init(true);
					_cachedCards.Add(card);
				}
			}
		}
	}
}
