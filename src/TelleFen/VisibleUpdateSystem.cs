/*
 * Shows or hides an entity's view GameObject when the Visible flag is set or cleared, setting the
 * GameObject's active state to match the flag.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class VisibleUpdateSystem : ReactiveSystem<GameEntity>
    {
        public VisibleUpdateSystem(Contexts contexts) : base(contexts.game) { }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Visible.AddedOrRemoved());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Entities without a live view instance are dropped before Execute.
            return entity.hasView && entity.view.instance != null;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities) 
            {
                e.view.instance.Active = e.isVisible;
            }
        }
    }
}
