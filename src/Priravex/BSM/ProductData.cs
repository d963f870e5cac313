/*
 * Base product record shared by every product kind: text fields, two flags, three thumbnails,
 * price, in-app store ids and a list of content entries, each serialized under a short JSON key.
 * Subclasses add one or two fields and override Clone to return their own type, repeating this
 * class's copy steps rather than calling it. getItemIds returns product ids from EditorHelper and
 * is overridden by the pack type.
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
	public class ProductData : DBData, ICloneable, IEnumeration
	{
		[JsonProperty("d")]
		public string description;
		[JsonProperty("gN")]
		public string gameName;
		[JsonProperty("s")]
		public string storeId;
		[JsonProperty("iP")]
		public bool isPersistent;
		[JsonProperty("sS")]
		public bool showInStore;
		[JsonProperty("t")]
		public ThumbnailData thumbnail;
		[JsonProperty("bT")]
		public ThumbnailData bigThumbnail;
		[JsonProperty("eT")]
		public ThumbnailData eventThumbnail;
		[JsonProperty("p")]
		public ProductPriceData priceData;
		[JsonProperty("ia")]
		public ProductInAppData inappData;

		[JsonProperty("pC")]
		public List<ProductContentData> productContent;

		/// <summary>
		/// Every reference field starts as a non-null empty object, so a fresh instance can be read
		/// without null checks; Clone and the controllers' Convert can later set some of them to
		/// null.
		/// </summary>
		public ProductData() : base() 
		{
			description = string.Empty;
			gameName = string.Empty;
			storeId = string.Empty;
			isPersistent = false;
			showInStore = false;
			thumbnail = new ThumbnailData();
			bigThumbnail = new ThumbnailData();
			eventThumbnail = new ThumbnailData();
			priceData = new ProductPriceData();
			inappData = new ProductInAppData();
			productContent = new List<ProductContentData>();
		}

		public virtual object Clone ()
		{
			ProductData data = new ProductData();
			// The string Clone call returns the same instance, so the test's only effect is that
			// an empty string becomes null; for example, a storeId of "" gives null.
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
			return data;
		}

		public virtual string[] getItemIds() {
			return EditorHelper.getProductIds();
		}
	}
}
