/*
 * Handles shooter inventory check commands. For each command entity, it asks the board service
 * which tile colours remain on the board and drops inventory tiles whose colour is no longer
 * there. When any tile is dropped, one refill command is issued. The command entity is marked
 * consumed and destroyed whatever the outcome.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using TelleFen;
using Priravex.Common;

namespace TelleFen
{
    public sealed class CheckShooterInventorySystem : ReactiveSystem<GameEntity>
    {
        #region private fields
        private readonly GameContext _context;

        #endregion

        #region constructor
        public CheckShooterInventorySystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }
        #endregion
        

        #region ReactiveSystem methods

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterCheckInventory.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
            {
                List<TileColor> boardAvailableColors = _context.boardService.instance.GetBoardAvailableColors();                
                if (boardAvailableColors != null && boardAvailableColors.Count > 0)
                {
                    // A single None entry means the board reports no real colour, so the inventory
                    // is left as it is rather than emptied.
                    if (boardAvailableColors.Count == 1 && boardAvailableColors.Contains(TileColor.None))
                    {
                        Debug.LogWarning("No available color on board, we continue with the same inventory");
                    }
                    else
                    {
                        List<GameEntity> shooterInventory = Contexts.sharedInstance.game.shooterEntity.shooterInventory.inventory;
                        bool any = false;
                        foreach (GameEntity item in shooterInventory)
                        {
                            // For example, with board colours Red and Blue and an inventory of Red
                            // and Green tiles, only the Green tile is removed from the shooter and
                            // destroyed, and a refill follows.
                            if (!boardAvailableColors.Contains(item.tile.color))
                            {
                                _context.shooterService.instance.RemoveShooterTile(item);
                                item.isDestroyed = true;

                                any = true;
                            }
                        }

                        // if we remove some tile, we need to refill the inventory.
                        if (any)
                        {
                            _context.shooterService.instance.CreateShooterFillInventoryCommand(true);
                        }
                    }
                }
                
                // This is also reached when the colour list is null or empty, so the command never
                // stays pending.
                entity.isConsumed = true;
                entity.isDestroyed = true;
            }

        }
        #endregion
    }
}
