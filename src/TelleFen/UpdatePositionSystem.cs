/*
 * Copies an entity's Position onto its view's world position when Position is added or replaced,
 * or when a View is added. This way a view attached after the position is set still starts in the
 * right place.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class UpdatePositionSystem : ReactiveSystem<GameEntity>
    {
        public UpdatePositionSystem(Contexts contexts) : base(contexts.game) { }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Position.Added(), GameMatcher.View.Added() );
        }
        protected override bool Filter(GameEntity entity)
        {
            return entity.hasView && entity.hasPosition;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                // Writes only when the positions differ, using Vector3's approximate equality.
                if (e != null && e.hasView && e.view.instance.Position != e.position.value)
                {
                    e.view.instance.Position = e.position.value;
                }
            }
        }
    }
}
