/*
 * Extends the power-up record with a capacity, color and tile-type rule lists, and a per-charge
 * amount. The constructor sets these to zero or to empty lists on top of the base defaults. Clone
 * is overridden to produce the subtype and copies every base field itself as well as the new ones.
 */
using System.Collections.Generic;

namespace TelleFen {

	[System.Serializable]
	public class RechargablePowerUpData : PowerUpData {
		public float capacity;
		
		public List<TileColor> colorRule;
		public List<TileType> tileTypeRule;

        public float chargeAmount;

		public RechargablePowerUpData() : base() 
		{
			colorRule = new List<TileColor>();
			tileTypeRule = new List<TileType>();
			capacity = 0f;
			chargeAmount = 0f;
		}

		/// <summary>
		/// base.Clone is not called, so any field added to PowerUpData has to be copied here as
		/// well. Unlike the base class, soundConfig is cloned here.
		/// </summary>
		public override object Clone() {
            RechargablePowerUpData powerUpData = new RechargablePowerUpData();
            powerUpData.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : powerUpData.id;
            powerUpData.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : powerUpData.resourcePath;
            powerUpData.thumbnail = (null != this.thumbnail) ? (ThumbnailData)this.thumbnail.Clone() : null;
            powerUpData.lockedThumbnail = (null != this.lockedThumbnail) ? (ThumbnailData)this.lockedThumbnail.Clone() : null;
            powerUpData.type = this.type;
            powerUpData.soundConfig = (null != this.soundConfig) ? (PowerUpSoundConfigData)this.soundConfig.Clone() : null;
            powerUpData.name = this.name;
            powerUpData.description = this.description;
            powerUpData.tileId = this.tileId;
            powerUpData.capacity = this.capacity;
            // The rule lists are assigned by reference, so adding to or removing from one
            // instance's list is seen by the other.
            powerUpData.colorRule = this.colorRule;
			powerUpData.tileTypeRule = this.tileTypeRule;
            powerUpData.chargeAmount = this.chargeAmount;
            return powerUpData;
        }
    }
}
