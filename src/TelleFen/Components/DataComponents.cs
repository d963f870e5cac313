/*
 * Game-context components that carry config data onto entities. Three of them derive from
 * Priravex's DBDataResource, so a database resource object can also sit on an entity as a
 * component. LevelRechargablePowerUpData is a plain holder of an id, a capacity and a charge
 * amount.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class LevelRechargablePowerUpData : IComponent
    {
        public string id;
        public float capacity;
        public float chargeAmount;
    }

    /// <summary>
    /// Has no fields of its own; all of its data comes from DBDataResource.
    /// </summary>
    [Game]
    public class StageElementData : Priravex.Common.Data.DBDataResource, IComponent { }

    [Game]
    public class StageObstacleData : Priravex.Common.Data.DBDataResource, IComponent
    {
        public StageObstacleSoundConfigData soundConfig;
    }

    [Game]
    public class TileCollectorData : Priravex.Common.Data.DBDataResource, IComponent
    {
        public List<TileType> defaultTileTypes;
        public List<TileColor> defaultTileColors;
        public List<TileType> doublePointTileTypes;
        public List<TileColor> doublePointTileColors;
        public int points;
        public bool isTileDestroyer;
        public TileCollectorAnimationData animationData;
    }
}
