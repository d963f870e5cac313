/*
 * Records a granted product and the id of the reward that produced it. The single-letter JSON
 * property names keep serialized results short.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace Priravex.BSM {
	[Serializable]
	public class MetaRewardResultData : ICloneable {
		[JsonProperty("r")]
		public string rewardId;
		[JsonProperty("p")]
		public ProductData product;

		public MetaRewardResultData() {
			rewardId							= string.Empty;
			product								= null;
		}

		/// <summary>
		/// Without a reward id, the id stays an empty string. The product is stored by reference,
		/// not cloned.
		/// </summary>
		public MetaRewardResultData(ProductData newProduct) {
			rewardId							= string.Empty;
			product								= newProduct;
		}

		public MetaRewardResultData(ProductData newProduct, string newRewardId) {
			rewardId							= newRewardId;
			product								= newProduct;
		}

		public object Clone() {
			MetaRewardResultData clone			= new MetaRewardResultData();
			clone.rewardId						= !string.IsNullOrEmpty(rewardId) ? (string)rewardId.Clone() : clone.rewardId;
			clone.product						= product != null ? (ProductData)product.Clone() : clone.product;
			return clone;
		}
	}

}
