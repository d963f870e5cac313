/*
 * Plays the destroyed tile's destroyTrigger sound when a TileDestroy command is added, whatever
 * the command's withEffect flag says.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileDestroyedSoundSystem : TriggerSoundSystem
    {
        public TileDestroyedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDestroy;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileDestroy.tileEntity)?.destroyTrigger; }
    }
}
