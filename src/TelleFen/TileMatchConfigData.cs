/*
 * Per-tile matching rules, held as eight flags that TileFactory.AddTileConfig copies onto the
 * entity's match flags when keepLayer is false. By default a tile matches by color and by source,
 * with every other rule off.
 */
using System;
using UnityEngine;

namespace TelleFen
{
	[System.Serializable]
	public class TileMatchConfigData : System.ICloneable
	{
        public bool isMatchedBySource;

        public bool isMatchedByAny;

        public bool isMatchedByNone;

		public bool isMatchedByColor;

        public bool isMatchedByType;

        public bool isMatchedByTypeAndColor;

        public bool isMatchedByNeighbours;

        public bool isMatchFinderBlocker;

		public TileMatchConfigData() : base()
		{
            this.isMatchedBySource = true;
            this.isMatchedByAny = false;
			this.isMatchedByNone = false;
			this.isMatchedByColor = true;
			this.isMatchedByType = false;
			this.isMatchedByNeighbours = false;
            this.isMatchedByTypeAndColor = false;
            this.isMatchFinderBlocker = false;
		}

		/// <summary>
		/// Copies all eight flags by value, so the new instance shares nothing with this one.
		/// </summary>
		public object Clone()
		{
            return new TileMatchConfigData()
            {
                isMatchedBySource = this.isMatchedBySource,
                isMatchedByAny = this.isMatchedByAny,
                isMatchedByNone = this.isMatchedByNone,
                isMatchedByColor = this.isMatchedByColor,
                isMatchedByType = this.isMatchedByType,
                isMatchedByNeighbours = this.isMatchedByNeighbours,
                isMatchedByTypeAndColor = this.isMatchedByTypeAndColor,
                isMatchFinderBlocker = this.isMatchFinderBlocker
            };
		}
    }
}
