/*
 * Records which kinds of events damage a tile, as four flags, plus a per-source damage table keyed
 * by string. TileFactory.AddTileConfig reads the four flags when it sets up an entity. By default
 * every flag is false and the table is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    [System.Serializable]
    public class TileDamageConfigData : System.ICloneable
    {
        /// <summary>
        /// Wraps the damage amount for one entry in the per-source table; Clone copies that single
        /// value.
        /// </summary>
        public class DamageBySourceConfigData : System.ICloneable
        {
            public int damage;

            public DamageBySourceConfigData() : base()
            {
            }

            public object Clone()
            {
                return new DamageBySourceConfigData()
                {
                    damage = this.damage
                };
            }
        }


        public bool isDamagedByIsolatedMatch;

        public bool isDamagedByMatch;

        public bool isDamagedByPowerUps;

		public bool isDamagedBySpecials;

        /// <summary>
        /// Never null after construction, and Clone relies on the constructor to supply its empty
        /// dictionary.
        /// </summary>
        public Dictionary<string, DamageBySourceConfigData> damageBySource;

		public TileDamageConfigData() : base()
		{
            this.isDamagedByIsolatedMatch = false;
            this.isDamagedByMatch = false;
            this.isDamagedByPowerUps = false;
			this.isDamagedBySpecials = false;
            this.damageBySource = new Dictionary<string, DamageBySourceConfigData>();
        }

		public object Clone()
		{
            TileDamageConfigData cloned = new TileDamageConfigData();
            cloned.isDamagedByIsolatedMatch = this.isDamagedByIsolatedMatch;
            cloned.isDamagedByMatch = this.isDamagedByMatch;
            cloned.isDamagedByPowerUps = this.isDamagedByPowerUps;
			cloned.isDamagedBySpecials = this.isDamagedBySpecials;
            // A null or empty table leaves the copy with the constructor's empty dictionary.
            // Otherwise a new dictionary is filled with the same DamageBySourceConfigData objects
            // rather than clones, so changing an entry's damage through either copy shows in both.
            if (this.damageBySource != null && this.damageBySource.Count > 0)
            {
                cloned.damageBySource = new Dictionary<string, DamageBySourceConfigData>();
                foreach (string key in this.damageBySource.Keys)
                {
                    cloned.damageBySource[key] = this.damageBySource[key];
                }
            }
            return cloned;
		}
    }
}
