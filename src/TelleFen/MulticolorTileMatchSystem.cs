/*
 * When a multicolor tile is matched, this system records the matching source tile's id in
 * matchedBy unless one is already stored, so the first match wins. MulticolorTileMatchDamageSystem
 * reads that id to choose the colour to remove.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class MulticolorTileMatchSystem : ReactiveSystem<GameEntity>
    {
        public MulticolorTileMatchSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileMatch.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasTileMatch && entity.tileMatch.tile.hasMulticolor;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                foreach (var entity in entities)
                {
                    // An existing value is kept, so later matches in the same or later batches do
                    // not overwrite it.
                    if (string.IsNullOrEmpty(entity.tileMatch.tile.multicolor.matchedBy))
                    {
                        entity.tileMatch.tile.multicolor.matchedBy = entity.tileMatch.sourceTileId;
                    }
                }
            }
        }
    }
}
