/*
 * A serializable record of one power-up, holding its type, tile id, name, description, normal and
 * locked thumbnails, and sound configuration. The constructor fills in defaults so that no text or
 * sub-object starts null except tileId. Clone builds a fresh instance and copies fields across.
 * The thumbnails are copied through their own Clone, while the sound configuration object is
 * shared. getItemIds forwards to EditorHelper to list the power-up ids available for this
 * enumeration.
 */
using Priravex;
using Priravex.Common;
using Priravex.Common.Data;
using TelleFen.Editor;

namespace TelleFen {

    [System.Serializable]
    public class PowerUpData : DBDataResource, System.ICloneable, IEnumeration {
        public PowerUpType type;
        public string tileId;
        public string name;
        public string description;
        public ThumbnailData thumbnail;
		public ThumbnailData lockedThumbnail;
        public PowerUpSoundConfigData soundConfig;

        /// <summary>
        /// Defaults are type DestroyLine, empty name and description, and new thumbnail and sound
        /// objects; tileId is left null.
        /// </summary>
        public PowerUpData() : base() {
            this.type = PowerUpType.DestroyLine;
            this.name = string.Empty;
            this.description = string.Empty;
			this.thumbnail = new ThumbnailData();
			this.lockedThumbnail = new ThumbnailData();
            this.soundConfig = new PowerUpSoundConfigData();
        }

        public virtual object Clone() {
            PowerUpData powerUpData = new PowerUpData();
            // When the source id is null or empty, the copy keeps whatever id the base constructor
            // gave the new instance; the same rule applies to resourcePath.
            powerUpData.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : powerUpData.id;
            powerUpData.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : powerUpData.resourcePath;
            powerUpData.thumbnail = (null != this.thumbnail) ? (ThumbnailData)this.thumbnail.Clone() : null;
			powerUpData.lockedThumbnail = (null != this.lockedThumbnail) ? (ThumbnailData)this.lockedThumbnail.Clone() : null;
            powerUpData.type = this.type;
            // The reference is assigned directly, so the copy and the source share one
            // PowerUpSoundConfigData instance.
            powerUpData.soundConfig = (null != this.soundConfig) ? this.soundConfig : null;
			powerUpData.name = this.name;
			powerUpData.description = this.description;
            powerUpData.tileId = this.tileId;
            return powerUpData;
        }


        #region IEnumeration

        public string[] getItemIds()
        {
            return EditorHelper.getPowerUpIds();
        }

        #endregion
    }
}
