/*
 * Fires the shooter's selected ball when shoot commands arrive. Every command in the batch is
 * consumed and destroyed first, then one shot is made with the selected tile; the commands' own
 * position and tile are not read. The tile must carry a precomputed path. It is placed at the
 * shooter, given a follow-path command and a velocity, removed from the inventory through a
 * remove-tile command, and the selection is cleared. A power-up shot selects the next ball and a
 * normal shot costs one move; either way input is disabled, analytics record the move and the aim
 * is hidden.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class ShooterShootSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;
        private readonly GameStateContext _gameStateContext;
        
        public ShooterShootSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterShoot);
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }
        
        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var entity in entities) 
            {
                // Consuming the whole batch up front means at most one shot per Execute, however
                // many commands arrived.
                entity.isConsumed = true;
                entity.isDestroyed = true;
            }

            var shooterEntity = _gameContext.shooterEntity;
            var selectedTile = getSelectedTile(shooterEntity);
            
            // Without a selected tile that has a non-empty path, nothing is fired and only a
            // warning is logged; the aim is still hidden afterwards.
            if (selectedTile != null && selectedTile.hasShooterTilePath && 
                selectedTile.shooterTilePath.paths != null && 
                selectedTile.shooterTilePath.paths.Count > 0)
            {
                // Set tile position
                selectedTile.ReplacePosition(shooterEntity.position.value);
                selectedTile.isSync = false;

                // Set tile path data
                FollowPathData followPath = new FollowPathData();
                // Copies the target cell and path from ShooterTilePath, which must already be set
                // on the tile before the shot.
                followPath.targetCell = selectedTile.shooterTilePath.targetCell;
                followPath.path = selectedTile.shooterTilePath.paths;
                _gameContext.CreateTileFollowPathCommand(selectedTile, followPath);
                
                // Set tile velocity
                selectedTile.ReplaceVelocity(getShooterTileVelocity(selectedTile));
                
                // Remove tile from inventory.
                _gameContext.shooterService.instance.RemoveShooterTile(selectedTile);

                // Clear selected entity.
                shooterEntity.RemoveSelectedEntity();

                // With the shown service, RemoveShooterTile only creates a command, so the fired
                // tile still sits at index 0 and index 1 is the ball after it. This needs at least
                // two balls in the inventory.
                if (selectedTile.isPowerUpTile)
                {
                    shooterEntity.Select(shooterEntity.shooterInventory.inventory[1]);
                }
                else
                {
                    // Remove moves
                    _gameStateContext.RemoveMove(1);
                }
                
                // Disable inputs.
                _gameStateContext.ChangeInputState(false);
                
                // Moves track
                _gameContext.analyticsService.instance.UpdateGameState();
                // Analytics are updated only on a successful shot, after moves and input state
                // have changed.
                _gameContext.analyticsService.instance.TrackMove();

                // Reset aim timer.
                Contexts.sharedInstance.gameState.stats.startAimingTime = string.Empty;
                // Both aim timestamps are cleared, so the next aim starts timing from scratch.
                Contexts.sharedInstance.gameState.stats.endAimigTime = string.Empty;
            }
            else
            {
                // The warning includes the current game-state tick count and the selected tile,
                // which may be null.
                Debug.LogWarning("[" + GetType().Name + "] Unable to find shooter selected tile. " + 
                                 Contexts.sharedInstance.gameState.tick.count + " -- " + selectedTile);
            }
            
            // Hide aim.
            showAim(false);
        }

        #region SHOOT LOGIC
        
        private GameEntity getSelectedTile(GameEntity shooterEntity)
        {
            return shooterEntity != null && shooterEntity.hasSelectedEntity ? shooterEntity.selectedEntity.e : null;
        }
        
        private float getShooterTileVelocity(GameEntity tile)
        {
            // Velocity is the global shooterTileVelocity scaled per tile; for example, 10 × 1.5
            // gives 15.
            return _gameStateContext.gameConfig.data.shooterTileVelocity * tile.tile.velocityModifier;
        }

        #endregion
        
        #region AIM LOGIC
        
        private void showAim(bool show)
        {
            var aimEntity = getAimEntity();
            if (aimEntity != null)
            {
                aimEntity.isAiming = show;
                _gameContext.shooterService.instance.CancelAim(show);
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] NULL Aim entity.");
            }
        }
        
        private GameEntity getAimEntity()
        {
            // Returns null when nothing is attached to the shooter, which makes showAim log a
            // warning instead of cancelling.
            var returnVal = _gameContext.shooterEntity.hasAttached ? _gameContext.shooterEntity.attached.entity : null;
            return returnVal;
        }

        #endregion
    }
}
