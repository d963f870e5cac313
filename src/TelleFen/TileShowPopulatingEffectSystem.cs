/*
 * Clears the ShowPopulatingEffect flag on a tile once its Delay component has been removed. Tiles
 * without the flag, and entities without a Tile component, are ignored.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileShowPopulatingEffectSystem : ReactiveSystem<GameEntity>
    {
        public TileShowPopulatingEffectSystem(Contexts contexts) : base(contexts.game)
        {
            
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // TileMatchDamageSystem uses the same trigger, so one Delay removal can feed both
            // systems.
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasTile && entity.isShowPopulatingEffect;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.isShowPopulatingEffect = false;
            }
        }
    }
}
