/*
 * Holds a loot table: an id and the list of item entries, which the loot table controller fills
 * from item rows. Clone copies each non-null item through its own Clone.
 */
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace Priravex.BSM {
	[Serializable]
	public class MetaRewardLootTableData : TelleFen.IEnumeration, ICloneable {
		public string id;
		public List<MetaRewardLootTableItemData> items;

		public MetaRewardLootTableData() {
			id									= string.Empty;
			items								= null;
		}

		public string[] getItemIds() {
			return Editor.EditorHelper.getMetaRewardLootTableIds();
		}

		public object Clone() {
			MetaRewardLootTableData clone		= new MetaRewardLootTableData();
			clone.id							= !string.IsNullOrEmpty(id) ? (string)id.Clone() : clone.id;
			// A null or empty source list leaves the clone's items null, not an empty list, and
			// null entries are dropped from the copy.
			if(items != null && items.Count > 0) {
				if(clone.items == null) {
					clone.items						= new List<MetaRewardLootTableItemData>();
				}else {
					clone.items.Clear();
				}
				foreach(MetaRewardLootTableItemData item in items) {
					if(item != null) {
						clone.items.Add((MetaRewardLootTableItemData)item.Clone());
					}
				}
			}
			return clone;
		}
	}
}
