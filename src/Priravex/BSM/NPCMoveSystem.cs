/*
 * Reacts to the same ItemInitialize component as NPCInitializeSystem and likewise marks every
 * unconsumed collected entity as consumed and destroyed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Priravex.Common;

namespace Priravex.BSM
{
	public class NPCMoveSystem : ReactiveSystem<MetaGameEntity>
    {
        public NPCMoveSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.ItemInitialize.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Whichever of the two systems executes first consumes the entities, and this filter
            // then drops them in the other system.
            return !entity.isConsumed;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            foreach (MetaGameEntity entity in entities)
            {
                entity.isConsumed = true;
                entity.isDestroyed = true;
            }
        }
    }
}
