using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Cancelling a power-up gives the normal ball back, so it sounds like a ball swap.
    /// </summary>
    public sealed class PowerUpCancelledSoundSystem : TriggerSoundSystem
    {
        public PowerUpCancelledSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.PowerUpDisable;
        protected override string getSoundId(GameEntity e) { return shooterSound()?.swapBallTrigger; }
    }
}
