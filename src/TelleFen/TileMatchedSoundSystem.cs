/*
 * Plays the matched tile's matchedTrigger sound when a TileMatch command is added, provided that
 * tile has a sound config.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileMatchedSoundSystem : TriggerSoundSystem
    {
        public TileMatchedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileMatch;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileMatch.tile)?.matchedTrigger; }
    }
}
