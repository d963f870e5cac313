using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// A moving tile hitting a side bound plays the wall bounce, anything else the bounce.
    /// </summary>
    public sealed class TileCollisionSoundSystem : TriggerSoundSystem
    {
        public TileCollisionSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.Collision;
        protected override string getSoundId(GameEntity e)
        {
            var other = e.collision.other;
            bool wall = other != null && (other.isLeftBound || other.isRightBound);
            var sound = e.hasTile ? e.tile.soundConfig : null;
            return sound == null ? null : wall ? sound.wallBounceTrigger : sound.bounceTrigger;
        }
    }
}
