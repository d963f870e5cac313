/*
 * Supplies the TriggerSoundSystem base with the Collision matcher. The sound id is the hit trigger
 * of the obstacle that was struck.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class StageObstacleHitSoundSystem : TriggerSoundSystem
    {
        public StageObstacleHitSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.Collision;
        protected override string getSoundId(GameEntity e)
        {
            var other = e.collision.other;
            // The id is null when the other entity is missing, is not an obstacle, or its obstacle
            // has no sound config.
            return other != null && other.hasStageObstacleData && other.stageObstacleData.soundConfig != null ? other.stageObstacleData.soundConfig.hitTrigger : null;
        }
    }
}
