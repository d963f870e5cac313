/*
 * Product record for boosters: it adds a booster id to the shared product fields and overrides
 * Clone so that a copy keeps the subclass type. The product controller fills boosterId from the
 * booster table row of the same name.
 */
using System;
using System.Collections.Generic;
using Priravex;
using TelleFen;
using Priravex.Common.Data;
using Newtonsoft.Json;

namespace Priravex.BSM
{
	[Serializable]
	public class ProductBoosterData : ProductData
	{
		/// <summary>
		/// Booster key taken from the booster table row; it is empty by default and null in a copy
		/// when empty.
		/// </summary>
		public string boosterId;

		public ProductBoosterData() : base()
		{
			boosterId = string.Empty;
		}

		/// <summary>
		/// Copy typed as a booster.
		/// </summary>
		public override object Clone ()
		{
			ProductBoosterData data = new ProductBoosterData();
			data.id = !string.IsNullOrEmpty(id) ? (string)id.Clone() : null;
			data.thumbnail = thumbnail != null ? (ThumbnailData)thumbnail.Clone() : null;
			data.bigThumbnail = bigThumbnail != null ? (ThumbnailData)bigThumbnail.Clone() : null;
			data.eventThumbnail = eventThumbnail != null ? (ThumbnailData)eventThumbnail.Clone() : null;
			data.description = !string.IsNullOrEmpty(description) ? (string)description.Clone() : null;
			data.gameName = !string.IsNullOrEmpty(gameName) ? (string)gameName.Clone() : null;
			data.storeId = !string.IsNullOrEmpty(storeId) ? (string)storeId.Clone() : null;
			data.isPersistent = isPersistent;
			data.showInStore = showInStore;
			data.priceData = priceData != null ? (ProductPriceData)priceData.Clone() : null;
			data.inappData = inappData != null ? (ProductInAppData)inappData.Clone() : null;
			// A null source list still yields an empty list here, and the copy shares the entry
			// objects, so editing an entry through one product changes the other.
			data.productContent = new List<ProductContentData>();
			if (productContent != null && productContent.Count > 0)
			{
				data.productContent.AddRange(productContent);
			} 
			data.boosterId = !string.IsNullOrEmpty(boosterId) ? (string)boosterId.Clone() : null;
			return data;
		}
	}
}
