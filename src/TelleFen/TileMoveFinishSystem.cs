/*
 * Advances a tile along its shooter path one waypoint at a time. A TileMoveFinish command for a
 * tile with a ShooterTilePath either drops the reached waypoint and orders a FollowPath over the
 * rest, or orders a FollowPathFinish when at most one waypoint remains. The command entity is
 * consumed and destroyed in every case, including when its tile is null or has no path.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileMoveFinishSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public TileMoveFinishSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileMoveFinish.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                if (e != null)
                {
                    GameEntity tileEntity = e.tileMoveFinish.entity;
                    if (tileEntity != null && tileEntity.hasTile && tileEntity.hasShooterTilePath)
                    {
                        // For example, paths [A, B, C] becomes [B, C], and the command gets its
                        // own copy of that list, so later removals here do not change it. With
                        // only [C] left, the path finishes.
                        if (tileEntity.shooterTilePath.paths.Count > 1)
                        {
                            tileEntity.shooterTilePath.paths.RemoveAt(0);
                            FollowPathData data = new FollowPathData();
                            data.targetCell = tileEntity.shooterTilePath.targetCell;
                            data.path = new List<UnityEngine.Vector3>(tileEntity.shooterTilePath.paths);
                            _context.CreateTileFollowPathCommand(tileEntity, data);
                        }
                        else
                        {
                            // path ended, finish following it
                            _context.CreateTileFollowPathFinishCommand(tileEntity);
                        }
                    }

                    e.isConsumed = true;
                    e.isDestroyed = true;
                }
            }
        }
    }
}
