/*
 * When a mimetic V2 tile gains NearbyMatched, this system starts a delayed match on the tile's
 * attached cell using the mimetic data's matchDelay. MimeticV2TileMatchActionsSystem later removes
 * NearbyMatched once the tile's Delay is removed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class MimeticV2TileNearbyMatchedSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public MimeticV2TileNearbyMatchedSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.NearbyMatched.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isMimeticV2Tile && entity.hasNearbyMatched && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var entity in entities)
            {
                if (entity.hasTile && !entity.isDestroyed)
                {
                    // Reads attached without a hasAttached check, so the tile is expected to be
                    // attached here.
                    GameEntity cellEntity = entity.attached.entity;
                    // A direct cast that throws if the tile's data is not MimeticTileData.
                    MimeticTileData mimeticTileData = (MimeticTileData)_context.boardService.instance.GetTileData(entity.tile.id);

                    _context.CreateStartDelayedMatchCommand(cellEntity, mimeticTileData.matchDelay, true, false, false, false, false, null);
                }
            }
        }
    }
}
