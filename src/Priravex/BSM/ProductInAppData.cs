/*
 * Stores the per-platform store identifiers and the real-money price of an in-app product under
 * short JSON keys; the product controller fills it from the in-app table, and Clone copies every
 * field.
 */
using System;
using Priravex;
using Priravex.Common.Data;
using Newtonsoft.Json;

namespace Priravex.BSM
{
	[Serializable]
	public class ProductInAppData : ICloneable
	{
		[JsonProperty("prid")]
		public string productId;
		[JsonProperty("anid")]
		public string androidId;
		[JsonProperty("ioid")]
		public string iOSId;
		[JsonProperty("amid")]
		public string amazonId;
		[JsonProperty("cuS")]
		public string currencySymbol;
		/// <summary>
		/// Plain float, starting at 0 and copied unchanged by Clone.
		/// </summary>
		[JsonProperty("rPc")]
		public float realPrice;

		public ProductInAppData() 
		{
			productId = string.Empty;
			androidId = string.Empty;
			iOSId = string.Empty;
			amazonId = string.Empty;
			currencySymbol = string.Empty;
			realPrice = 0f;
		}

		public object Clone ()
		{
			ProductInAppData data = new ProductInAppData();
			// Any id that is empty in the source is null in the copy, so code reading a clone must
			// handle null where the original had an empty string.
			data.productId = !string.IsNullOrEmpty(productId) ? (string)productId.Clone() : null;
			data.androidId = !string.IsNullOrEmpty(androidId) ? (string)androidId.Clone() : null;
			data.iOSId = !string.IsNullOrEmpty(iOSId) ? (string)iOSId.Clone() : null;
			data.amazonId = !string.IsNullOrEmpty(amazonId) ? (string)amazonId.Clone() : null;
			data.currencySymbol = !string.IsNullOrEmpty(currencySymbol) ? (string)currencySymbol.Clone() : null;
			data.realPrice = realPrice;
			return data;
		}
	}
}
