/*
 * One tier of an item: the tier row's id, the item id, the tier id and the tier's skins.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class ItemTierData
	{
		public string id;
		public string itemId;
		public string tierId;
		public List<ItemSkinData> skins = new List<ItemSkinData>();
	}
}
