/*
 * Product record for lives, with three flags on top of the shared product fields; Clone returns a
 * ProductLiveData holding the same flag values. The product controller sets only isInfinite from
 * the live table row, so the ranking and event flags stay false unless other code sets them.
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
	public class ProductLiveData : ProductData
	{
		public bool isInfinite;
		public bool isRankingLive;
		public bool isEventLive;

		public ProductLiveData() : base() 
		{
			isInfinite = false;
			isRankingLive = false;
			isEventLive = false;
		}

		/// <summary>
		/// Copies all three flags. Content entries are shared with the source.
		/// </summary>
		public override object Clone ()
		{
			ProductLiveData data = new ProductLiveData();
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
			// The new list holds the same entry objects, so changing an amount through the copy
			// also changes the source; the list itself is separate.
			data.productContent = new List<ProductContentData>();
			if (productContent != null && productContent.Count > 0)
			{
				data.productContent.AddRange(productContent);
			} 
			data.isInfinite = isInfinite;
			data.isRankingLive = isRankingLive;
			data.isEventLive = isEventLive;
			return data;
		}
	}
}
