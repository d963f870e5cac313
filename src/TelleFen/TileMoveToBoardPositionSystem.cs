/*
 * Applies TileMoveToBoardPosition commands. The target tile becomes movable, gets the command's
 * position, offset and direction, and is flagged isMovingToBoardPosition. It works like
 * TileMoveToPositionSystem except for that last flag. The command is consumed and destroyed even
 * when its tile is null.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileMoveToBoardPositionSystem : ReactiveSystem<GameEntity>
    {
        public TileMoveToBoardPositionSystem(Contexts contexts) : base(contexts.game)
        {

        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileMoveToBoardPosition.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Consumed commands are skipped if they are collected again.
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                if (e.tileMoveToBoardPosition.tile != null)
                {
                    GameEntity tile = e.tileMoveToBoardPosition.tile;

                    tile.isMovable = true;

                    // A target the tile is already heading for is replaced.
                    tile.AddTargetPosition(e.tileMoveToBoardPosition.position, e.tileMoveToBoardPosition.offset);

                    // Replace rather than Add, so a tile that already has a Direction takes the
                    // new one.
                    tile.ReplaceDirection(e.tileMoveToBoardPosition.direction);

                    tile.isMovingToBoardPosition = true;
                }

                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
