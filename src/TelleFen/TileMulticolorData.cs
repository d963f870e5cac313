/*
 * Marks whether a multicolor tile is destroyed when matched, keyed by tile id; TileFactory treats
 * a missing entry as false. Clone turns a null or empty id into string.Empty.
 */
using System;
using UnityEngine;

namespace TelleFen
{
	[System.Serializable]
	public class TileMulticolorData : Priravex.Common.Data.DBData, System.ICloneable
	{
        public bool destroyOnMatch;

		public TileMulticolorData() : base()
		{
			this.id = string.Empty;
            this.destroyOnMatch = false;
		}

		public object Clone()
		{
            return new TileMulticolorData()
            {
                id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : string.Empty,
                destroyOnMatch = this.destroyOnMatch
            };
		}
	}
}
