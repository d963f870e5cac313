/*
 * Describes how one tile color is drawn: a texture path, material paths for the change-color and
 * destroy effects, and a thumbnail for the change-color case. Its copy method turns missing paths
 * into empty strings.
 */
using System;
using UnityEngine;

namespace TelleFen
{
    [System.Serializable]
	public class TileColorVisualConfigData : System.ICloneable
	{
        public TileColor colorId;
        public string textureResourcePath;
        public string changeColorMaterialResourcePath;
        public ThumbnailData changeColorThumbnail;
        public string destroyColorMaterialResourcePath;

        public TileColorVisualConfigData() : base()
		{
            this.colorId = TileColor.Any;
            this.textureResourcePath = string.Empty;
            this.changeColorMaterialResourcePath = string.Empty;
            this.changeColorThumbnail = null;
            this.destroyColorMaterialResourcePath = string.Empty;
        }

		/// <summary>
		/// Null or empty paths come back as string.Empty, so a copy never holds null strings. The
		/// thumbnail is cloned when present and stays null otherwise. string.Clone returns the same
		/// instance, so the path strings themselves are shared.
		/// </summary>
		public object Clone()
		{
            return new TileColorVisualConfigData()
            {
                colorId = this.colorId,
                textureResourcePath = !string.IsNullOrEmpty(this.textureResourcePath) ? this.textureResourcePath : string.Empty,
                changeColorMaterialResourcePath = !string.IsNullOrEmpty(this.changeColorMaterialResourcePath) ? (string)this.changeColorMaterialResourcePath.Clone() : string.Empty,
                changeColorThumbnail = this.changeColorThumbnail != null ? (ThumbnailData)this.changeColorThumbnail.Clone() : null,
                destroyColorMaterialResourcePath = !string.IsNullOrEmpty(this.destroyColorMaterialResourcePath) ? (string)this.destroyColorMaterialResourcePath.Clone() : string.Empty
            };
		}
    }
}
