/*
 * Moves a shooter tile along its stored path one point at a time. Each time a tile with a
 * ShooterTilePath gains TargetReached, the flag is cleared and the path index is advanced. A move
 * command is then issued toward the next point: a plain move for intermediate points and a
 * board-position move for the last one. A lateral-collision effect is also created at the tile's
 * current position. Once the index passes the last point, nothing more is issued.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// This System checks the next position to check and moves the entities to that position.
    /// </summary>
    [DontGenerate(true)]
    public sealed class ShooterCheckPathSystem : ReactiveSystem<GameEntity>
    {
        #region Variables
        /// <summary>
        /// The context.
        /// </summary>
        private readonly GameContext _context;
        #endregion

        #region Constructors
        public ShooterCheckPathSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }
        #endregion

        #region Collector and filter
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TargetReached.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Only shooter tiles that carry a path are advanced; other entities reaching targets
            // are ignored.
            return entity.isShooterTile && entity.hasShooterTilePath;
        }
        #endregion

        #region Execution
        protected override void Execute(List<GameEntity> entities)
        {
            //Check for the applicable commands created

            foreach (GameEntity entity in entities)
            {
                // Clearing the flag lets the next move command's arrival add TargetReached again
                // and retrigger this system.
                entity.isTargetReached = false;
                List<Vector3> paths = entity.shooterTilePath.paths;
                int index = entity.shooterTilePath.index;
                index++;

                // For a three-point path, index 0 goes to 1 with a plain move, 1 goes to 2 with a
                // board move as the final point, and 2 would go to 3, which issues nothing and
                // leaves the stored index at 2.
                if (paths.Count - 1 >= index)
                {
                    Vector3 targetPosition = paths[index];
                    float detectOffset = entity.shooterTilePath.detectOffset;
                    // The direction is taken from the tile's current position, not from the
                    // previous path point.
                    Vector3 direction = (targetPosition - entity.position.value).normalized;
                    float velocity = Contexts.sharedInstance.gameState.gameConfig.data.shooterTileVelocity;
                    entity.ReplaceVelocity(velocity);
                    if (paths.Count - 1 > index)
                    {
                        TileGameContextExtension.CreateTileMoveToPositionCommand(_context, entity, targetPosition, direction, detectOffset);
                    }
                    else if (paths.Count - 1 == index)
                    {
                        TileGameContextExtension.CreateTileMoveToBoardPositionCommand(_context, entity, targetPosition, direction, detectOffset);
                    }
                    // The effect is attached to the tile's view when it has one, and is created at
                    // world position otherwise.
                    _context.effectService.instance.CreateEffect(entity.tile.effectConfig.lateralCollisionId, entity.position.value, entity.hasView ? entity.view.instance : null, true);
                    // The index is written straight into the component rather than through
                    // Replace, so no component-replaced event fires for it.
                    entity.shooterTilePath.index = index;
                }
            }
        }
        #endregion
    }
}
