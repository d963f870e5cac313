/*
 * Payload of a delayed start-match command built by CreateStartDelayedMatchCommand. It has the
 * same fields as StartMatchComponent plus a delay, which the factory also copies into a Delay
 * component.
 */
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class StartDelayedMatchComponent : IComponent {
        public GameEntity source;
        public bool destroySourceTile;
        public bool removeDetachableFromAllTilesAffected;
        public bool findSecondaryMatches;
        public bool ignoreMatchesCount;
        public float delay;
        public bool triggerNearbyMatches;
        public TileDamageConfigData.DamageBySourceConfigData damageBySourceConfig;
    }
}
