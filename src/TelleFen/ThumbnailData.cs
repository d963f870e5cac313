/*
 * Sprite data read from Thumbnail rows, each pointing at an AtlasData read from the row's atlas
 * reference. Both classes clone so that a copy shares no mutable object with its source.
 */
using System;
using Priravex.Common.Data;

namespace TelleFen
{
    /// <summary>
    /// A sprite: its id is the sprite name inside the atlas.
    /// </summary>
    [Serializable]
    public class ThumbnailData : DBData, ICloneable
    {
        public AtlasData atlas;

        /// <summary>
        /// A null row gives null, and a row with no atlas gives a thumbnail whose atlas is null.
        /// </summary>
        public static ThumbnailData CreateFromThumbnail(ZalvaNex.Thumbnail thumbnail)
        {
            ThumbnailData data = null;
            if (thumbnail != null)
            {
                data = new ThumbnailData();
                data.id = thumbnail.Name;
                data.atlas = AtlasData.CreateFromAtlas(thumbnail.atlasVal);
            }
            return data;
        }

        public object Clone()
        {
            // The atlas is cloned too, so changing the copy's atlas path leaves the original
            // unchanged.
            return new ThumbnailData { id = id, atlas = atlas != null ? (AtlasData)atlas.Clone() : null };
        }
    }

    [Serializable]
    public class AtlasData : DBData, ICloneable
    {
        public string path;
        public bool persistent;

        public static AtlasData CreateFromAtlas(ZalvaNex.ThumbnailAtlas atlas)
        {
            return atlas != null ? new AtlasData { id = atlas.Name, path = atlas.pathVal, persistent = atlas.isPersistentVal } : null;
        }

        public object Clone()
        {
            // AtlasData holds only strings and a bool, so a shallow copy is independent.
            return MemberwiseClone();
        }
    }
}
