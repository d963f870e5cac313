using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Builds the stage entity of a level from its Stage row, its tile collector and its obstacles.
    /// </summary>
    public class StageManagerImpl : Priravex.Common.Manager
    {
        /// <summary>
        /// Null when the stage id has no row.
        /// </summary>
        public GameEntity GetNewGameStageEntity(string stageId, Vector3 position)
        {
            if (string.IsNullOrEmpty(stageId) || Singleton<DataManagerImpl>.instance.GetStageData(stageId) == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] No stage: " + stageId);
                return null;
            }

            GameEntity entity = Contexts.sharedInstance.game.CreateEntity();
            entity.isStage = true;
            entity.AddPosition(position);
            // A tile collector outlives a restarted stage (GameController.canBeRestarted): one is made only when there is none.
            if (Contexts.sharedInstance.game.GetGroup(GameMatcher.TileCollectorData).count == 0)
            {
                GetNewTileCollectorEntity(Singleton<LevelManagerImpl>.instance.GetCurrentLevelId(), position);
            }
            // The stage's obstacles, hidden until the ShowStageObstacle phase shows them; like the collector, they outlive a restart.
            foreach (StageObstacleData obstacle in Singleton<DataManagerImpl>.instance.GetStageData(stageId).obstacles)
            {
                GameEntity obstacleEntity = Contexts.sharedInstance.game.CreateEntity();
                obstacleEntity.isStageElement = true;
                obstacleEntity.AddStageObstacleData(obstacle.soundConfig, obstacle.resourcePath, obstacle.id);
                obstacleEntity.AddPosition(position);
                obstacleEntity.AddAsset(obstacle.resourcePath);
            }
            return entity;
        }

        /// <summary>
        /// The level's tile collector: the collector zone its recipe's collector config names, with
        /// the zone's collector data, viewed at the stage position. Null when there is none.
        /// </summary>
        public GameEntity GetNewTileCollectorEntity(string levelId, Vector3 position)
        {
            Priravex.BSM.RecipeTileCollectorConfigData config = Singleton<Priravex.BSM.RecipeManagerImpl>.instance.GetRecipeTileCollector(levelId);
            TileCollectorZoneData zone = config != null ? Singleton<DataManagerImpl>.instance.GetTileCollectorZoneData(config.tileCollectorId) : null;
            if (zone == null || zone.tileCollector == null)
            {
                return null;
            }

            TileCollectorData collector = zone.tileCollector;
            GameEntity entity = Contexts.sharedInstance.game.CreateEntity();
            entity.AddTileCollectorData(collector.defaultTileTypes, collector.defaultTileColors, collector.doublePointTileTypes, collector.doublePointTileColors,
                collector.points, collector.isTileDestroyer, collector.animationData, zone.resourcePath, collector.id);
            entity.AddPosition(position);
            entity.AddAsset(zone.resourcePath);
            return entity;
        }
    }
}
