/*
 * Reacts each time a View component is added to a game entity. For a view that is a Unity
 * Component, it looks up a Collider on that object and stores it on the entity once.
 */
using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// An entity whose view has a collider gets it as its Collider; it is collidable while the
    /// collider is enabled.
    /// </summary>
    public sealed class AddColliderSystem : ReactiveSystem<GameEntity>
    {
        public AddColliderSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.View.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // A view that is not a Component has no object to search. The hasCollider check keeps
            // a re-added view from adding a second Collider component, which Entitas refuses.
            return entity.hasView && entity.view.instance is Component && !entity.hasCollider;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var collider = ((Component)e.view.instance).GetComponent<Collider>();
                if (collider != null)
                {
                    e.AddCollider(collider);
                    // The flag copies the collider's enabled state at this moment only. An entity
                    // whose view has no Collider gets neither component.
                    e.isCollidable = collider.enabled;
                }
            }
        }
    }
}
