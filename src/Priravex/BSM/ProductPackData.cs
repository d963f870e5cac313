/*
 * Product record for packs, whose contents are the ProductContentData rows pointing at the pack's
 * id; it also serves as the base of the reward type. Clone keeps the subclass type, and getItemIds
 * offers pack ids instead of all product ids.
 */
using System;
using System.Collections.Generic;
using Priravex;
using TelleFen;
using Priravex.BSM.Editor;
using Priravex.Common.Data;
using Newtonsoft.Json;

namespace Priravex.BSM
{
	[Serializable]
	public class ProductPackData : ProductData
	{
		public ProductPackData() : base() { }

		/// <summary>
		/// Copy typed as a pack. The content entries are shared with the source rather than
		/// duplicated.
		/// </summary>
		public override object Clone ()
		{
			ProductPackData data = new ProductPackData();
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
			// A null source list becomes an empty one here.
			data.productContent = new List<ProductContentData>();
			if (productContent != null && productContent.Count > 0)
			{
				data.productContent.AddRange(productContent);
			} 
			return data;
		}

		/// <summary>
		/// Overrides the base list, so pack records, and rewards, which inherit this override,
		/// choose from the pack ids EditorHelper returns.
		/// </summary>
		public override string[] getItemIds() {
			return EditorHelper.getProductPackIds();
		}
	}
}
