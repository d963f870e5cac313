/*
 * Checks entities whose position was set against their target. Each one is either snapped onto the
 * target or turned toward it. The system reacts to Position being added or replaced and keeps only
 * entities that also have Velocity and Target. It then requires a View before it acts.
 */
using Entitas;
using Priravex.BSM;
using UnityEngine;
using System.Collections.Generic;

namespace TelleFen
{
	public sealed class ReachTargetSystem : ReactiveSystem<GameEntity>
	{
        
        public ReachTargetSystem(Contexts contexts): base(contexts.game) 
        {
            
		}

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Position.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
			return entity.hasVelocity && entity.hasPosition && entity.hasTarget;
        }

        protected override void Execute(List<GameEntity> entities)
        {
			if ((entities != null) && (entities.Count > 0))
			{
				foreach (var e in entities)
				{
					if (e.hasView && e.hasPosition)
					{
						// Signed angle, around Vector3.back, between the heading to the target and
						// the current direction; it is 0 when the entity has no Direction.
						float angleLimit = e.hasDirection ? Vector3.SignedAngle((e.target.targetPosition - e.position.value).normalized, e.direction.value.normalized, Vector3.back) : 0f;

						// target is reached, stop directional movement
						if (Vector3.Distance(e.position.value, e.target.targetPosition) <= e.target.detectorOffset * e.velocity.value)
						{
							// The arrival radius is detectorOffset times velocity, so an offset of
							// 0.1 and a velocity of 4 give 0.4 units. Clearing Movable takes the
							// entity out of MoveSystem's group.
							e.isTargetReached = true;
							e.ReplacePosition(e.target.targetPosition);
							e.RemoveTarget();
							e.isMovable = false;
						}
						else
						{
							if (e.hasDirection)
							{
								e.ReplaceDirection(e.target.targetPosition - e.position.value);
								if (Mathf.Abs(angleLimit) > 5f)
								{
									// The velocity is halved in place on every position update
									// while the turn is sharper than 5 degrees, so a velocity of 4
									// becomes 2 and then 1.
									e.velocity.value *= 0.5f;
								}
							}
						}
					}
				}
			}
        }
	}
}
