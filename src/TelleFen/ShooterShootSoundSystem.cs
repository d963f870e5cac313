/*
 * Supplies the TriggerSoundSystem base with the ShooterShoot matcher and, for each matched entity,
 * the sound id to play.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShooterShootSoundSystem : TriggerSoundSystem
    {
        public ShooterShootSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.ShooterShoot;
        protected override string getSoundId(GameEntity e)
        {
            var target = e.shooterShoot.target;
            // A shot at a power-up tile uses shootPowerUpTrigger. A null target or any other tile
            // uses shootTrigger. With no shooter sound config, the id is null.
            return target != null && target.isPowerUpTile ? shooterSound()?.shootPowerUpTrigger : shooterSound()?.shootTrigger;
        }
    }
}
