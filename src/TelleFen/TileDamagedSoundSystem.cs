/*
 * Plays the damaged tile's damageTrigger sound when a TileDamage command is added; nothing plays
 * when the tile has no sound config.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileDamagedSoundSystem : TriggerSoundSystem
    {
        public TileDamagedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDamage;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileDamage.tile)?.damageTrigger; }
    }
}
