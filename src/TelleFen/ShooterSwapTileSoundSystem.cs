/*
 * Supplies the TriggerSoundSystem base with the ShooterChangeTile matcher and the shooter's
 * swapBallTrigger, or null when shooterSound() returns null.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShooterSwapTileSoundSystem : TriggerSoundSystem
    {
        public ShooterSwapTileSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.ShooterChangeTile;
        protected override string getSoundId(GameEntity e) { return shooterSound()?.swapBallTrigger; }
    }
}
