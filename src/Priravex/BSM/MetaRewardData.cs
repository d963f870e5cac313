/*
 * Describes one meta reward: an id, a system, a type and a numeric category. It also holds a
 * product with a min and max amount, and a loot table with a min and max number of throws. Clone
 * copies the value fields directly and clones the product and loot table, so the copy does not
 * share those objects with the source.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace Priravex.BSM {
	[Serializable]
	public class MetaRewardData : TelleFen.IEnumeration, ICloneable {
		public string id;
		public MetaRewardSystem system;
		public int category;
		public MetaRewardType type;
		public ProductData product;
		public MetaRewardLootTableItemType productType;
		public int productMinAmount;
		public int productMaxAmount;
		public MetaRewardLootTableData lootTable;
		public int lootMinThrows;
		public int lootMaxThrows;

		public MetaRewardData() {
			id									= string.Empty;
			system								= MetaRewardSystem.Default;
			type								= MetaRewardType.Default;
			category							= 0;
			product								= null;
			// Currency stays the type until the reward controller finds a product reward row for
			// the product and overwrites it.
			productType							= MetaRewardLootTableItemType.Currency;
			productMinAmount					= 0;
			productMaxAmount					= 0;
			lootTable							= null;
			lootMinThrows						= 0;
			lootMaxThrows						= 0;
		}

		public string[] getItemIds() {
			return Editor.EditorHelper.getMetaRewardIds();
		}

		/// <summary>
		/// A null or empty id leaves the clone's empty-string default, and the product and loot
		/// table are cloned only when they are set.
		/// </summary>
		public object Clone() {
			MetaRewardData clone				= new MetaRewardData();
			clone.id							= !string.IsNullOrEmpty(id) ? 					(string)id.Clone() : clone.id;
			clone.system						= system;
			clone.category						= category;
			clone.type							= type;
			clone.product						= product != null ? 							(ProductData)product.Clone() : clone.product;
			clone.productType					= productType;
			clone.productMinAmount				= productMinAmount;
			clone.productMaxAmount				= productMaxAmount;
			clone.lootTable						= lootTable != null ? 							(MetaRewardLootTableData)lootTable.Clone() : clone.lootTable;
			clone.lootMinThrows					= lootMinThrows;
			clone.lootMaxThrows					= lootMaxThrows;
			return clone;
		}
	}
}
