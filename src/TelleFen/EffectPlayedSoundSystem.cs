/*
 * When an entity gets Activated, gives the effect's startTrigger sound id, or null for
 * non-effects, silenced effects or effects without a sound config.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class EffectPlayedSoundSystem : TriggerSoundSystem
    {
        public EffectPlayedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.Activated;
        protected override string getSoundId(GameEntity e) { return e.hasEffect && e.effect.playSound && e.effect.soundConfig != null ? e.effect.soundConfig.startTrigger : null; }
    }
}
