/*
 * Product record for soft coin purchases; it adds no fields, and it lets a product found in the
 * soft coin table keep that type, including after Clone.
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
	public class ProductSoftCoinData : ProductData
	{
		public ProductSoftCoinData() : base() { }

		/// <summary>
		/// Copy typed as a soft coin product. The content entries are shared with the source.
		/// </summary>
		public override object Clone ()
		{
			ProductSoftCoinData data = new ProductSoftCoinData();
			// Empty strings in the source are null in the copy.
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
			// A null source list becomes an empty list, and the entries themselves are shared with
			// the source, so editing an entry through the copy also changes the source.
			data.productContent = new List<ProductContentData>();
			if (productContent != null && productContent.Count > 0)
			{
				data.productContent.AddRange(productContent);
			} 
			return data;
		}
	}
}
