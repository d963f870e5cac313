/*
 * Chooses the activation sound for a PowerUpActivate entity. It looks up the power-up's data by
 * the component's id and returns that data's soundConfig.activateTrigger. It returns null when
 * either the data or its sound config is missing.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class PowerUpActivatedSoundSystem : TriggerSoundSystem
    {
        public PowerUpActivatedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.PowerUpActivate;
        protected override string getSoundId(GameEntity e)
        {
            var data = Singleton<DataManagerImpl>.instance.GetPowerUpData(e.powerUpActivate.powerUpId);
            return data != null && data.soundConfig != null ? data.soundConfig.activateTrigger : null;
        }
    }
}
