/*
 * When a special-tile match action names an unconsumed mimetic tile as its special tile, and both
 * the source and that tile are attached tiles, this system starts a delayed match on the mimetic
 * tile's cell using the data's matchDelay. The action entity is marked consumed whether or not the
 * match was started.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class MimeticTileMatchActionsSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public MimeticTileMatchActionsSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.SpecialTileMatchAction.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed && entity.specialTileMatchAction.specialTile != null && entity.specialTileMatchAction.specialTile.isMimeticTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var matchAction in entities)
            {
                GameEntity source = matchAction.specialTileMatchAction.source;

                GameEntity targetTile = matchAction.specialTileMatchAction.specialTile;

                if (source != null && source.hasAttached && source.attached.entity != null && source.attached.entity.hasTile
                    && targetTile != null && targetTile.hasTile && targetTile.hasAttached && targetTile.attached.entity != null)
                {
                    // A direct cast, so it throws InvalidCastException if the data for this id is
                    // not MimeticTileData.
                    MimeticTileData mimeticTileData = (MimeticTileData)_context.boardService.instance.GetTileData(targetTile.tile.id);

                    _context.CreateStartDelayedMatchCommand(targetTile.attached.entity, mimeticTileData.matchDelay, true, false, false, false, false, null);
                }
                // Consumed in every case, so Filter rejects the action if it is collected again.
                matchAction.isConsumed = true;
            }
        }
    }
}
