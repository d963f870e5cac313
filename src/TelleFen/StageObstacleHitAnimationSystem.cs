/*
 * For each Collision added, checks whether the other entity is a stage obstacle with an animator
 * and, if so, fires that animator's "hit" trigger.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A stage obstacle hit by a tile plays its "hit" animation.
    /// </summary>
    public sealed class StageObstacleHitAnimationSystem : ReactiveSystem<GameEntity>
    {
        public StageObstacleHitAnimationSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collision.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // An entity that lost its Collision component before Execute runs is filtered out here
            // rather than dereferenced.
            var other = entity.hasCollision ? entity.collision.other : null;
            return other != null && other.hasStageObstacleData && other.hasAnimator;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                // SetTrigger on the Unity Animator asks for the "hit" transition; the animator
                // controller decides what plays.
                e.collision.other.animator.instance.SetTrigger("hit");
            }
        }
    }
}
