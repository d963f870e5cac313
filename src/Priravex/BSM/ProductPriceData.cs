/*
 * Holds a product's prices in the three in-game currencies, keyed by product id and serialized
 * under short JSON keys; Clone copies each value.
 */
using System;
using Priravex;
using Priravex.Common.Data;
using Newtonsoft.Json;

namespace Priravex.BSM
{
	[Serializable]
	public class ProductPriceData : ICloneable
	{
		[JsonProperty("p")]
		public string productId;

		[JsonProperty("sc")]
		public float softCoinsPrice;

		[JsonProperty("hc")]
		public float hardCoinsPrice;

		[JsonProperty("pp")]
		public float progressionPrice;

		public ProductPriceData() 
		{
			productId = string.Empty;
			softCoinsPrice = 0f;
			hardCoinsPrice = 0f;
			progressionPrice = 0f;
		}

		public object Clone ()
		{
			ProductPriceData data = new ProductPriceData();
			// An empty productId is copied as null; the prices are copied unchanged.
			data.productId = !string.IsNullOrEmpty(productId) ? (string)productId.Clone() : null;
			data.softCoinsPrice = softCoinsPrice;
			data.hardCoinsPrice = hardCoinsPrice;
			data.progressionPrice = progressionPrice;
			return data;
		}
	}
}
