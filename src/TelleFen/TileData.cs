/*
 * Full definition of a tile as loaded from data: its kind, color, health, shape and score, plus
 * nested match, damage, effect, sound and thumbnail settings. TileFactory reads these fields to
 * build game objects and configure entities. Clone produces a copy whose nested objects are each
 * made by their own Clone when they are not null.
 */
using System;
using UnityEngine;

namespace TelleFen
{
	[System.Serializable]
	public class TileData : Priravex.Common.Data.DBDataResource, System.ICloneable, IEnumeration
	{
        public TileType type;

        public TileColor color;

        public float health;

        public TileMatchConfigData matchConfig;

		public ThumbnailData thumbnail;

        public ShapeData shape;

		public float velocityModifier;

        public TileEffectConfigData effectConfig;

        public TileSoundConfigData soundConfig;

        public TileDamageConfigData damageConfig;

        public bool isDetachable;

        public bool isDetachableByIsland;

        public float score;

        public TileScoreConfigData scoreConfig;

		/// <summary>
		/// The defaults describe a normal red tile with 1 health that can be detached both by match
		/// and by island. It has no shape and no score config, and its nested match, damage,
		/// effect, sound and thumbnail objects start at their own defaults.
		/// </summary>
		public TileData() : base()
		{
            this.type = TileType.Normal;
            this.color = TileColor.Red;
            this.health = 1f;
			this.matchConfig = new TileMatchConfigData();
			this.thumbnail = new ThumbnailData();
			this.shape = null;
			this.velocityModifier = 0f;
            this.effectConfig = new TileEffectConfigData();
            this.soundConfig = new TileSoundConfigData();
            this.damageConfig = new TileDamageConfigData();
            this.isDetachable = true;
            this.isDetachableByIsland = true;
            this.score = 0f;
            this.scoreConfig = null;
		}

		public virtual object Clone()
		{
			TileData cloned = new TileData();
			cloned.id = this.id;			
			// An empty or null path leaves whatever the new instance's base constructor set.
			cloned.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : cloned.resourcePath;
			cloned.thumbnail = this.thumbnail != null ? (ThumbnailData)this.thumbnail.Clone() : null;
            cloned.type = this.type;
            cloned.color = this.color;          
            cloned.health = this.health;
			cloned.velocityModifier = this.velocityModifier;
			cloned.matchConfig = this.matchConfig != null ? (TileMatchConfigData)this.matchConfig.Clone() : null; 
            cloned.shape = this.shape != null ? (ShapeData)this.shape.Clone() : null;
            cloned.effectConfig = this.effectConfig != null ? (TileEffectConfigData)this.effectConfig.Clone() : null;
            cloned.soundConfig = this.soundConfig != null ? (TileSoundConfigData)this.soundConfig.Clone() : null;
            cloned.damageConfig = this.damageConfig != null ? (TileDamageConfigData)this.damageConfig.Clone() : null;
            cloned.isDetachable = this.isDetachable;
            cloned.isDetachableByIsland = this.isDetachableByIsland;
            cloned.score = this.score;
            // With no score config, the copy keeps its constructor value of null.
            cloned.scoreConfig = this.scoreConfig != null ? (TileScoreConfigData)this.scoreConfig.Clone() : cloned.scoreConfig;
			return cloned;
		}

        /// <summary>
        /// Returns the tile ids known to the editor helper, not ids stored on this object.
        /// </summary>
        public virtual string[] getItemIds()
        {
            return TelleFen.Editor.EditorHelper.getTileIds();
        }
	}
}
