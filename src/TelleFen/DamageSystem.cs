/*
 * Reacts to Damage being added to an entity that is not destroyed. It reads the amount, removes
 * the component and passes the amount to the entity's ApplyDamage.
 */
using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Applies a pending Damage amount to the entity's health.
    /// </summary>
    public sealed class DamageSystem : ReactiveSystem<GameEntity>
    {
        public DamageSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Damage.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Destroyed entities are skipped, and their Damage component stays on them.
            return entity.hasDamage && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                int damage = e.damage.value;
                // Removing the component before applying means a Damage added again during
                // ApplyDamage does not collide with the old one, and it triggers this system
                // again.
                e.RemoveDamage();
                e.ApplyDamage(damage);
            }
        }
    }
}
