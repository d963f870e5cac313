/*
 * Tears down the Unity view of entities flagged Destroyed. For each entity that still holds a view
 * instance, it unlinks the entity from the GameObject, destroys the GameObject and removes the
 * View component.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class RemoveViewSystem : ReactiveSystem<GameEntity>
    {
        public RemoveViewSystem(Contexts contexts) : base(contexts.game) { }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Destroyed.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasView;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                // View is checked again here because it may have been removed after the entity was
                // collected.
                if (e.hasView && e.view.instance != null)
                {
					e.view.instance.Unlink();
					e.view.instance.DestroyView();
					e.RemoveView();
                }
            }
        }
    }
}
