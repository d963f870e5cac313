/*
 * Rotates the shooter inventory so the tile named by a ShooterChangeTile command comes first, then
 * selects it and counts a ball change in the stats. The swap is skipped when the inventory has
 * fewer than two entries, does not contain the tile, or holds any power-up tile. The command
 * entity is destroyed either way but is marked consumed only when the swap happens.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// System responsible of changing tile in shooter (Shooter inventory).
    /// </summary>
    public sealed class ShooterChangeTileSystem : ReactiveSystem<GameEntity>
    {
        #region Variables
        /// <summary>
        /// The context.
        /// </summary>
        private readonly GameContext _context;
        #endregion

        #region Constructors
        public ShooterChangeTileSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }
        #endregion

        #region Collector and filter
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterChangeTile.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Commands without a tile are never executed and so are not destroyed by this system.
            return !entity.isConsumed && entity.shooterChangeTile.tile != null;
        }
        #endregion

        #region Execution
        protected override void Execute(List<GameEntity> entities)
        {
            //Check for the applicable commands created
            foreach (GameEntity entity in entities)
            {
                List<GameEntity> inventory = _context.shooterEntity.shooterInventory.inventory;
                // The power-up check scans the whole inventory, so a single power-up blocks every
                // change.
                if (inventory != null && inventory.Count > 1 && inventory.Contains(entity.shooterChangeTile.tile) && CanChangeInventory(inventory))
                {
                    // The rotation works on a copy. The loop bound uses IndexOf on the unchanged
                    // original list, giving k rotations for a tile at index k; for example,
                    // [A,B,C] with C requested becomes [B,C,A] and then [C,A,B].
                    List<GameEntity> newInventory = new List<GameEntity>();
                    newInventory.AddRange(inventory);
                    //Rotate the inventory so the selected entity is first
                    for (int i = 0; i < inventory.IndexOf(entity.shooterChangeTile.tile); i++)
                    {
                        GameEntity entityToMove = newInventory[0];
                        newInventory.RemoveAt(0);
                        newInventory.Add(entityToMove);
                    }
                    // A new list is installed through Replace so component-change listeners see
                    // the new order.
                    _context.shooterEntity.ReplaceShooterInventory(newInventory);

                    //Select new available tile
                    _context.shooterEntity.Select(newInventory[0]);

                    //Stats
                    Contexts.sharedInstance.gameState.stats.ballsChanged++;

                    entity.isConsumed = true;
                }
                entity.isDestroyed = true;
            }
        }

        /// <summary>
        /// Returns false as soon as any inventory item is a power-up tile; an empty inventory
        /// returns true.
        /// </summary>
        private bool CanChangeInventory(List<GameEntity> inventory)
        {
            bool returnValue = true;

            foreach (GameEntity item in inventory)
            {
                if (item.isPowerUpTile)
                {
                    returnValue = false;
                    break;
                }
            }

            return returnValue;
        }
        #endregion
    }
}
