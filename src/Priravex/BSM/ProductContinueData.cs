/*
 * Product record for continues, carrying a tier value alongside the shared product fields; Clone
 * returns a ProductContinueData so the type survives copying. The product controller sets tier
 * from the continue table row.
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
	public class ProductContinueData : ProductData
	{
		/// <summary>
		/// Tier key from the continue table row; empty by default.
		/// </summary>
		public string tier;

		public ProductContinueData()
		{
			tier = string.Empty;
		}

		/// <summary>
		/// Like the other subclasses, this clone shares the content entries.
		/// </summary>
		public override object Clone ()
		{
			ProductContinueData data = new ProductContinueData();
			// Every other string field that is null or empty in the source is null in the copy.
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
			data.productContent = new List<ProductContentData>();
			if (productContent != null && productContent.Count > 0)
			{
				data.productContent.AddRange(productContent);
			} 
			// Unlike the other string fields, tier is copied as is, so an empty tier stays empty
			// rather than becoming null.
			data.tier = tier;
			return data;
		}
	}
}
