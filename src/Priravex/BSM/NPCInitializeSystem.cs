/*
 * Consumes item-initialize commands. Each unconsumed meta game entity that receives an
 * ItemInitialize component is marked consumed and destroyed, and no other work is done.
 */
using System.Collections.Generic;
using Entitas;
using Priravex.Common;

namespace Priravex.BSM
{
	public sealed class NPCInitializeSystem : ReactiveSystem<MetaGameEntity>
    {
        public NPCInitializeSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.ItemInitialize.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Consumed entities are skipped, so NPCMoveSystem, which collects the same component,
            // does not handle them a second time.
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
