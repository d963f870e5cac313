/*
 * One weighted entry of a loot table: a product, its reward type, a weight, and a min and max
 * amount. Clone copies the numbers and the enum, and clones the product when one is present.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace Priravex.BSM {
	[Serializable]
	public class MetaRewardLootTableItemData : ICloneable {
		public ProductData product;
		public MetaRewardLootTableItemType productType;
		public float weight;
		public int minAmount;
		public int maxAmount;

		public MetaRewardLootTableItemData() {
			product								= null;
			// Currency stays the type until the controller finds a product reward row for the
			// product.
			productType							= MetaRewardLootTableItemType.Currency;
			weight								= 0;
			minAmount							= 0;
			maxAmount							= 0;
		}

		public object Clone() {
			MetaRewardLootTableItemData clone	= new MetaRewardLootTableItemData();
			clone.product						= product != null ? 							(ProductData)product.Clone() : clone.product;
			clone.productType					= productType;
			clone.weight						= weight;
			clone.minAmount						= minAmount;
			clone.maxAmount						= maxAmount;
			return clone;
		}
	}
}
