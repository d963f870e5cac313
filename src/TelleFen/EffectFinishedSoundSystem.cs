/*
 * When an entity gets Finished, gives the effect's finishTrigger sound id, or null for
 * non-effects, silenced effects or effects without a sound config.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class EffectFinishedSoundSystem : TriggerSoundSystem
    {
        public EffectFinishedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.Finished;
        protected override string getSoundId(GameEntity e) { return e.hasEffect && e.effect.playSound && e.effect.soundConfig != null ? e.effect.soundConfig.finishTrigger : null; }
    }
}
