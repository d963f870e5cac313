/*
 * Payload of a start-match command made by CreateStartMatchCommand: the source tile, option flags
 * and a damage-by-source config that is null by default.
 */
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class StartMatchComponent : IComponent {
        public GameEntity source;
        public bool destroySourceTile;
        public bool removeDetachableFromAllTilesAffected;
        public bool findSecondaryMatches;
        public bool ignoreMatchesCount;
        public bool triggerNearbyMatches;
        public TileDamageConfigData.DamageBySourceConfigData damageBySourceConfig;
    }
}
