/*
 * Reacts whenever Collidable is added or removed and sets the collider's enabled flag to match,
 * skipping entities that have no Collider component or a null reference.
 */
using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Switches an entity's collider on or off with its Collidable flag.
    /// </summary>
    public sealed class CollidableSystem : ReactiveSystem<GameEntity>
    {
        public CollidableSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collidable.AddedOrRemoved());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasCollider && entity.collider.reference != null;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                // Reads the flag as it stands now, so an add followed by a remove in one batch
                // leaves the collider disabled.
                e.collider.reference.enabled = e.isCollidable;
            }
        }
    }
}
