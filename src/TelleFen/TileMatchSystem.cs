/*
 * When a TileMatch command is added, marks its target tile NotReady and clears its selection, so a
 * tile being matched does not stay selected.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileMatchSystem : ReactiveSystem<GameEntity>
    {


        public TileMatchSystem(Contexts contexts) : base(contexts.game)
        {
            
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileMatch.Added());
        }

        /// <summary>
        /// Every collected command passes the filter; Execute checks the tile reference itself.
        /// </summary>
        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                foreach (var e in entities)
                {
                    GameEntity tile = e.tileMatch.tile;
                    // A null target, or one without a Tile component, is skipped. The command
                    // entity itself is left as it is.
                    if (tile != null && tile.hasTile)
                    {
                        tile.isNotReady = true;
                        if (tile.isSelected)
                        {
                            tile.isSelected = false;
                        }
                    }
                }
            }
        }
    }
}
