/*
 * Plays the detached tile's detachTrigger sound when a TileDetach component is added, provided
 * that tile has a sound config.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileDetachedSoundSystem : TriggerSoundSystem
    {
        public TileDetachedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDetach;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileDetach.entity)?.detachTrigger; }
    }
}
