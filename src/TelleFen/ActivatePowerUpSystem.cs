/*
 * Reacts to entities gaining a PowerUpActivate request and, if the shooter does not already hold a
 * power-up tile, builds the requested power-up tile and hands it to the shooter. The power-up data
 * comes from the power-up service stored in the game context. The new tile is parented to the
 * shooter entity, placed at its position and added through the shooter service. Every request
 * entity is marked consumed and destroyed whichever branch runs, so each request is handled once.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;
using Priravex.BSM;

namespace TelleFen
{
    public sealed class ActivatePowerUpSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public ActivatePowerUpSystem(Contexts contexts) : base(contexts.game)
		{
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.PowerUpActivate.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			// Requests already marked consumed are skipped, so a request is never handled twice.
			return !entity.isConsumed;
		}

		protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
		{
			foreach (GameEntity entity in entities)
			{
                PowerUpData powerUpData = _context.powerUpService.instance.GetPowerUpData(entity.powerUpActivate.powerUpId);
                if (powerUpData != null) {

                    GameEntity powerUpTileEntity;
                    // CheckPowerUpActive returns true only when no inventory tile is a power-up
                    // tile, which keeps the shooter to one power-up tile at a time.
                    if (CheckPowerUpActive()) {
                        powerUpTileEntity = _context.boardService.instance.CreateTileEntity(powerUpData.tileId, Vector2.zero, string.Empty, null, false, false);
                        if (powerUpTileEntity != null) {
                            powerUpTileEntity.isPowerUpTile = true;
                            powerUpTileEntity.isShooterTile = true;

                            powerUpTileEntity.SetParentEntity(_context.shooterEntity);
                            // The position is copied from the shooter so the tile starts where the
                            // shooter is.
                            powerUpTileEntity.ReplacePosition(_context.shooterEntity.position.value);
                            _context.shooterService.instance.AddShooterTile(powerUpTileEntity);

                            // Shared game-state flag, set back to false by CancelPowerUpSystem
                            // when the power-up is cancelled.
                            Contexts.sharedInstance.gameState.stats.powerUpUsed = true;
                        }
                        else {
                            Debug.LogError("[" + GetType().Name + "] PowerUp with id " + entity.powerUpActivate.powerUpId + " not found");
                        }
                    }
                    else {
                        Debug.LogError("[" + GetType().Name + "] There is a power up activated. You can´t activate 2 power ups");
                    }
                    
                }
                else {
                    Debug.LogError("[" + GetType().Name + "] PowerUpDaTa with id " + entity.powerUpActivate.powerUpId + " not found");
                }

                // Runs after every branch, including the error branches, so a failed request is
                // also discarded.
                entity.isConsumed = true;
                entity.isDestroyed = true;
            }
        }

        /// <summary>
        /// Returns false at the first power-up tile found; an empty inventory returns true.
        /// </summary>
        private bool CheckPowerUpActive() {
            bool check = true;

            List<GameEntity> tiles = _context.shooterEntity.shooterInventory.inventory;
            foreach (GameEntity tile in tiles) {
                if (tile.isPowerUpTile) {
                    check = false;
                    break;
                }
                    
            }

            return check;
        }
    }
}
