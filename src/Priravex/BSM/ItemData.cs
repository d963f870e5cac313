/*
 * Item as built from an Item row: a name key, a thumbnail, a place, and its tiers in row order.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class ItemData
	{
		public string id;
		public string name;
		public ThumbnailData thumbnail;
		public string placeId;
		public List<ItemTierData> tiers = new List<ItemTierData>();
	}
}
