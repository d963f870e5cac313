/*
 * Declares the unique meta game Place component and PlaceData, a serializable description of a
 * place. It also declares PlaceDataController, which builds PlaceData from rows of the game
 * database's PlaceTable. Convert turns one database row into PlaceData. GetValues and GetIds read
 * every row, and GetById looks up one row by key. Each database-backed method returns null while
 * gameDB is null.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Priravex.BSM
{
    using Gamelogic.Grids2;
    using UnityEngine;
    using Priravex.Common.Data;
    using TelleFen;

    /// <summary>
    /// With the Unique attribute, the meta game context holds at most one entity with this
    /// component at a time.
    /// </summary>
    [MetaGame]
    [Unique]
    public sealed class PlaceComponent: IComponent {
        
        public string id;
        public GridPoint2 dimension;
        public float minProgresion;
    }

    public class PlaceDataController : DataController<PlaceData,ZalvaNex.Place> {

        public PlaceDataController() { }

        /// <summary>
        /// Returns null for a null row. Otherwise each empty or null string field becomes
        /// string.Empty.
        /// </summary>
        override public PlaceData Convert(ZalvaNex.Place dbData)
        {
            PlaceData result = null;

            if (dbData != null)
            {
                result = new PlaceData();
                result.id = dbData.Name;
                // Each string is copied only when it is non-empty. For example, a null
                // resourcePathVal gives an empty resourcePath.
                result.resourcePath = !string.IsNullOrEmpty(dbData.resourcePathVal) ? (string)dbData.resourcePathVal.Clone() : string.Empty;
                result.name = !string.IsNullOrEmpty(dbData.nameKeyVal) ? (string)dbData.nameKeyVal.Clone() : string.Empty;
                result.description = !string.IsNullOrEmpty(dbData.descriptionKeyVal) ? (string)dbData.descriptionKeyVal.Clone() : string.Empty;
                result.zoneTrigger = !string.IsNullOrEmpty(dbData.zoneTriggerVal) ? (string)dbData.zoneTriggerVal.Clone() : string.Empty;
                // Unlike the PlaceData constructor, which creates an empty ThumbnailData, Convert
                // leaves thumbnail null when the row has no thumbnail key.
                result.thumbnail = !string.IsNullOrEmpty(dbData.thumbnailKeyVal) ? DataManager.instance.GetThumbnailData(dbData.thumbnailKeyVal) : null;
                // The background path is read through the nested backgroundIdVal record. A missing
                // record or an empty path both give string.Empty.
                result.backgroundPath = dbData.backgroundIdVal != null && !string.IsNullOrEmpty(dbData.backgroundIdVal.resourcePathVal) ? (string)dbData.backgroundIdVal.resourcePathVal.Clone() : string.Empty;
            }
            return result;
        }
        
        public override ZalvaNex.Place GetById(string id)
        {
            ZalvaNex.Place data = null;
            // Without a loaded gameDB, the lookup is skipped and null is returned.
            if (gameDB != null)
            {
                gameDB.PlaceTable.TryGetByKey(id,out data);
            }
            return data;
        }

		public override System.Collections.Generic.List<PlaceData> GetValues ( )
		{
            // The base GetValues overload builds the list from the table rows. A null gameDB gives
            // null, not an empty list.
            return gameDB != null ? GetValues(gameDB.PlaceTable.GetRows()) : null;
		}

		public override System.Collections.Generic.List<string> GetIds ( )
		{
            return gameDB != null ? GetDBIds(gameDB.PlaceTable.GetRows()) : null;
        }

        protected override void AddExtraData(PlaceData data)
        {
        }
    }
    [System.Serializable]
    public class PlaceData : DBData, IEnumeration, System.ICloneable
    {
        public string description;
        public string resourcePath;
        public string name;
        public string zoneTrigger;
        public ThumbnailData thumbnail;
        public string backgroundPath;

        public PlaceData()
        {
            this.id = string.Empty;
            this.description = string.Empty;
            this.resourcePath = string.Empty;
            this.name = string.Empty;
            this.zoneTrigger = string.Empty;
            thumbnail = new ThumbnailData();
            backgroundPath = string.Empty;
        }

        /// <summary>
        /// Builds a fresh PlaceData first, so every empty or null string field in the source falls
        /// back to the constructor's string.Empty. For example, a null name clones as "".
        /// </summary>
        public object Clone()
        {
            PlaceData place = new PlaceData();
            place.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : place.id;
            place.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : place.resourcePath;
            place.name = !string.IsNullOrEmpty(this.name) ? (string)this.name.Clone() : place.name;
            place.description = !string.IsNullOrEmpty(this.description) ? (string)this.description.Clone() : place.description;
            place.zoneTrigger = !string.IsNullOrEmpty(this.zoneTrigger) ? (string)this.zoneTrigger.Clone() : place.zoneTrigger;
            // The thumbnail is cloned through its own Clone. A null thumbnail stays null rather
            // than becoming a new ThumbnailData.
            place.thumbnail = this.thumbnail != null ? (ThumbnailData)this.thumbnail.Clone() : null;
            place.backgroundPath = !string.IsNullOrEmpty(this.backgroundPath) ? (string)this.backgroundPath.Clone() : place.backgroundPath;
            return place;
        }

        /// <summary>
        /// Ignores the instance and returns the place ids that the editor helper lists.
        /// </summary>
        public string[] getItemIds()
        {
            return Editor.EditorHelper.getPlaceIds();
        }
    }
}
