/*
 * Copies a metagame entity's position component onto its view whenever position is added, for
 * entities that have a view.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using Priravex.BSM.Editor;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class UpdatePositionSystem : ReactiveSystem<MetaGameEntity>
    {
        public UpdatePositionSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.Position.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Entities without a view are skipped; their position reaches a later view only if
            // Position is added again.
            return entity.hasView && entity.hasPosition;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.view.instance.Position = e.position.value;
            }
        }
    }
}
