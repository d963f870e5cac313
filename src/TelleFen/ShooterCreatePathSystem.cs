/*
 * Builds the flying tile's route whenever the aim sections of an aiming aim entity are replaced.
 * The route is made from the end points of the visible sections. If an aim helper exists, the last
 * end point is swapped for the helper's position and the target cell comes from the helper. The
 * result is stored on the shooter's selected tile as a ShooterTilePath starting at index 0 with
 * the configured check offset; ShooterCheckPathSystem later walks it. Without a target cell, any
 * earlier path on the selected tile is removed.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// This System creates the path to move the ball.
    /// </summary>
    public sealed class ShooterCreatePathSystem : ReactiveSystem<GameEntity>
    {
        #region Variables
        /// <summary>
        /// The context.
        /// </summary>
        private readonly GameContext _gameContext;
        #endregion

        #region Constructor
        public ShooterCreatePathSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }
        #endregion

        #region Collector and filter
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.AimSections.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Both flags are needed; ShooterAimSystem.showAim sets isAiming, so sections rebuilt
            // for a rejected aim do not produce a path.
            return entity.isAiming && entity.isAim;
        }
        #endregion

        #region Execute
        protected override void Execute(List<GameEntity> entities)
        {

            //Gets the valid sections to calculate the points where the ball is going to bounce. The last
            //position stored is the target entity position.
            foreach (GameEntity entity in entities)
            {
                List<GameEntity> sectionsEntities = entity.aimSections.sections;
                List<Vector3> path = new List<Vector3>();
                GameEntity targetCellEntity = null;
                if (sectionsEntities != null && sectionsEntities.Count > 0)
                {
                    foreach (GameEntity sectionEntity in sectionsEntities)
                    {
                        // Hidden sections lie past the end of the aim path, so only the drawn
                        // bounces contribute points.
                        if (sectionEntity.isVisible)
                        {
                            // The point is held as a Vector2, so each stored path point has z = 0.
                            Vector2 pos = sectionEntity.segment.finalPosition;
                            path.Add(pos);
                        }
                    }
                }
                if (_gameContext.aimHelperEntity != null)
                {
                    if (path.Count > 0)
                    {
                        // For example, end points [p1,p2,p3] become [p1,p2,helper], so the tile
                        // flies its last leg to the helper's position rather than to the raw hit
                        // point.
                        path.RemoveAt(path.Count - 1);
                    }
                    // The target cell is only known through the aim helper; with no helper it
                    // stays null and the path is removed below.
                    targetCellEntity = _gameContext.aimHelperEntity.targetCell.value;
                    path.Add(_gameContext.aimHelperEntity.position.value);
                }

                if (_gameContext.shooterEntity.hasSelectedEntity)
                {
                    if (targetCellEntity != null)
                    {
                        if (_gameContext.shooterEntity.selectedEntity.e.hasShooterTilePath)
                        {
                            // Replace or Add is chosen by whether the tile already has a path, and
                            // the index always restarts at 0.
                            _gameContext.shooterEntity.selectedEntity.e.ReplaceShooterTilePath(path, targetCellEntity, 0, GetBallCheckPointPositionOffset());
                        }
                        else
                        {
                            _gameContext.shooterEntity.selectedEntity.e.AddShooterTilePath(path, targetCellEntity, 0, GetBallCheckPointPositionOffset());
                        }
                    }
                    else if (_gameContext.shooterEntity.selectedEntity.e.hasShooterTilePath)
                    {
                        // A missing target clears a stale path, so the tile is not fired along an
                        // old route.
                        _gameContext.shooterEntity.selectedEntity.e.RemoveShooterTilePath();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the selected ball check point position offset.
        /// </summary>
        /// <returns>The position offset.</returns>
        private float GetBallCheckPointPositionOffset()
        {
            // The offset is passed with the path and read by ShooterCheckPathSystem as
            // detectOffset for each move command.
            float returnValue = Contexts.sharedInstance.gameState.gameConfig.data.ballCheckPositionOffset;

            return returnValue;
        }
        #endregion
    }
}
