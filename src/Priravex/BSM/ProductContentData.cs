/*
 * Holds one content line of a pack (which product it grants and how many), stored under short JSON
 * keys, with a Clone that copies every field.
 */
using System;
using Priravex;
using TelleFen;
using Priravex.Common.Data;
using Newtonsoft.Json;

namespace Priravex.BSM
{
    [Serializable]
    public class ProductContentData : ICloneable
    {
        [JsonProperty("id")]
        public string id;

        /// <summary>
        /// Id of the pack this line belongs to; both controllers match it against a product's id.
        /// </summary>
        [JsonProperty("pK")]
        public string packId;

        [JsonProperty("p")]
        public string productId;

        [JsonProperty("a")]
        public int amount;

		public ProductContentData () 
		{
			id = string.Empty;
			packId = string.Empty;
			productId = string.Empty;
			amount = 0;
		}

		public object Clone ()
		{
			ProductContentData data = new ProductContentData();
			data.id = !string.IsNullOrEmpty(id) ? (string)id.Clone() : null;
			data.packId = !string.IsNullOrEmpty(packId) ? (string)packId.Clone() : null;
			data.productId = !string.IsNullOrEmpty(productId) ? (string)productId.Clone() : null;
			data.amount = amount;
			return data;
		}
    }
}
