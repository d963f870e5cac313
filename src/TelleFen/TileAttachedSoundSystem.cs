/*
 * Supplies the TriggerSoundSystem base with the TileAttach matcher and the attached tile's
 * attachTrigger, or null when the tile has no sound config.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileAttachedSoundSystem : TriggerSoundSystem
    {
        public TileAttachedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileAttach;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileAttach.tileEntity)?.attachTrigger; }
    }
}
