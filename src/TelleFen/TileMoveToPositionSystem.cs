/*
 * Applies TileMoveToPosition commands by making the target tile movable and giving it the
 * command's target position, offset and direction. The command entity is then consumed and
 * destroyed, whether or not it named a tile.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileMoveToPositionSystem : ReactiveSystem<GameEntity>
    {
        public TileMoveToPositionSystem(Contexts contexts) : base(contexts.game)
        {
            
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileMoveToPosition.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                if (e.tileMoveToPosition.tile != null)
                {
                    GameEntity tile = e.tileMoveToPosition.tile;

                    tile.isMovable = true;

                    tile.AddTargetPosition(e.tileMoveToPosition.position, e.tileMoveToPosition.offset);

                    // ReplaceDirection overwrites any direction the tile already has, while the
                    // target position is added.
                    tile.ReplaceDirection(e.tileMoveToPosition.direction);
                }
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
