/*
 * Rule for converting the tiles whose ids are listed into another tile type, which defaults to
 * Normal. Clone builds a new id list, so adding to or removing from one copy's list does not
 * change the other, and a null list comes back empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common.Data;

namespace TelleFen
{
	[System.Serializable]
	public class TypeChangerTileData : DBData, System.ICloneable
	{
        public List<string> validTilesToChangeType;

        public TileType changeToType;

		public TypeChangerTileData() : base()
		{
            this.validTilesToChangeType = new List<string>();
            this.changeToType = TileType.Normal;
		}

		public object Clone()
		{
			TypeChangerTileData cloned = new TypeChangerTileData();
			cloned.id = this.id;
            cloned.validTilesToChangeType = new List<string>();
			if(this.validTilesToChangeType != null && this.validTilesToChangeType.Count > 0)
			{
				cloned.validTilesToChangeType.AddRange(this.validTilesToChangeType);
			}
			cloned.changeToType = this.changeToType;
			return cloned;
		}
	}
}
