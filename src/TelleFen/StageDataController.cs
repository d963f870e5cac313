/*
 * Turns Stage rows into StageData. Background and base paths are read from the rows those
 * references point to. Elements and obstacles come from the stage's elements set. The tile
 * collector zone is built by TileCollectorZoneDataController. Lookups go through the StageTable
 * and return null when gameDB is null.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class StageDataController : DataController<StageData, ZalvaNex.Stage>
    {
        /// <summary>
        /// Converts the sound config that each obstacle row references.
        /// </summary>
        readonly StageObstacleSoundConfigDataController obstacleSoundController = new StageObstacleSoundConfigDataController();

        public override StageData Convert(ZalvaNex.Stage dbData)
        {
            StageData data = null;
            if (dbData != null)
            {
                data = new StageData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                // A missing background reference leaves the path null instead of throwing; the
                // same holds for the base on the next line.
                data.backgroundResourcePath = dbData.backgroundVal != null ? dbData.backgroundVal.resourcePathVal : null;
                data.baseResourcePath = dbData.baseVal != null ? dbData.baseVal.resourcePathVal : null;
                ZalvaNex.StageElementsSet elementsSet = dbData.elementsSetVal;
                // With no elements set, elements and obstacles stay the empty lists StageData
                // starts with.
                if (elementsSet != null)
                {
                    foreach (ZalvaNex.StageElement element in elementsSet.elementsVal)
                    {
                        // Create returns null for a null row, so a null entry in elementsVal adds
                        // a null to elements.
                        data.elements.Add(StageElementDataController.Create(element));
                    }
                    foreach (ZalvaNex.StageObstacle obstacle in elementsSet.obstaclesVal)
                    {
                        // Obstacles are built in place here rather than through a controller: they
                        // take the row's Name as id, its resource path, and a converted sound
                        // config.
                        data.obstacles.Add(new StageObstacleData { id = obstacle.Name, resourcePath = obstacle.resourcePathVal, soundConfig = obstacleSoundController.Convert(obstacle.soundConfigVal) });
                    }
                }
                // The zone is set whether or not the stage has an elements set.
                data.tileCollectorZone = TileCollectorZoneDataController.Create(dbData.tileCollectorZoneVal);
            }
            return data;
        }

        public override ZalvaNex.Stage GetById(string id)
        {
            ZalvaNex.Stage row = null;
            if (gameDB != null)
            {
                gameDB.StageTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<StageData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.StageTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.StageTable.GetRows()) : null;
        }

        protected override void AddExtraData(StageData data)
        {
        }
    }
}
