/*
 * Describes one match: its source entity, the matched cells and option flags. CreateMatch fills
 * it, and adding it raises an any-entity Match event.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    [Event(EventTarget.Any)]
    public sealed class MatchComponent : IComponent {
        public GameEntity source;
		public List<GameEntity> matchedCells;
        public bool triggerNearbyMatches;
        public bool isSpecial;
        public bool ignoreMatchesCount;
        public bool removeDetachableFromAllTilesAffected;
    }
}
