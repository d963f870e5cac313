/*
 * Converts StageTileCollectorZone rows of the game database into TileCollectorZoneData, building
 * the nested collector data and its animation data when the row has them. GetById, GetValues and
 * GetIds all read StageTileCollectorZoneTable and return null when no gameDB is set. Building the
 * lists is left to the base GetValues and GetDBIds methods.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class TileCollectorZoneDataController : DataController<TileCollectorZoneData, ZalvaNex.StageTileCollectorZone>
    {
        /// <summary>
        /// Static, so it needs neither a controller instance nor a gameDB; a null row gives null,
        /// and tileCollector stays unset when the row names no collector.
        /// </summary>
        public static TileCollectorZoneData Create(ZalvaNex.StageTileCollectorZone dbData)
        {
            TileCollectorZoneData data = null;
            if (dbData != null)
            {
                data = new TileCollectorZoneData { id = dbData.Name, resourcePath = dbData.resourcePathVal };
                ZalvaNex.TileCollector collector = dbData.tileCollectorVal;
                if (collector != null)
                {
                    ZalvaNex.TileCollectorAnimationConfig animation = collector.animationConfigVal;
                    data.tileCollector = new TileCollectorData
                    {
                        id = collector.Name,
                        defaultTileTypes = collector.defualtTileTypesVal,
                        defaultTileColors = collector.defaultTileColorsVal,
                        doublePointTileTypes = collector.doublePointTileTypesVal,
                        doublePointTileColors = collector.doublePointTileColorVal,
                        points = collector.pointsVal,
                        isTileDestroyer = collector.isTileDestroyerVal,
                        animationData = animation != null ? new TileCollectorAnimationData { collectAnimationId = animation.collectAnimationIdVal, doubleCollectAnimationId = animation.doubleCollectAnimationIdVal } : null,
                    };
                }
            }
            return data;
        }

        public override TileCollectorZoneData Convert(ZalvaNex.StageTileCollectorZone dbData)
        {
            TileCollectorZoneData data = null;
            if (dbData != null)
            {
                // Create already returns null for a null row, so the result here matches calling
                // Create directly.
                data = Create(dbData);
            }
            return data;
        }

        public override ZalvaNex.StageTileCollectorZone GetById(string id)
        {
            ZalvaNex.StageTileCollectorZone row = null;
            // Without a gameDB the lookup is skipped and the result is null.
            if (gameDB != null)
            {
                gameDB.StageTileCollectorZoneTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<TileCollectorZoneData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.StageTileCollectorZoneTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.StageTileCollectorZoneTable.GetRows()) : null;
        }

        protected override void AddExtraData(TileCollectorZoneData data)
        {
        }
    }
}
