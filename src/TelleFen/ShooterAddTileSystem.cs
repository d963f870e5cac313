/*
 * Processes add-tile commands by placing the commanded tile into the shooter inventory, updating
 * the selection and then destroying the command. After the batch, the inventory component is
 * replaced with the same list so that inventory listeners, such as the shooter view's tile layout,
 * run once.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using UnityEngine.Assertions;
using TelleFen;

namespace TelleFen
{
    public sealed class ShooterAddTileSystem : ReactiveSystem<GameEntity>
    {

        #region private fields

        private readonly GameContext _gameContext;

        #endregion


        #region constructor
        public ShooterAddTileSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }
        #endregion


        #region ReactiveSystem methods
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterAddTile.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                foreach (GameEntity entity in entities)
                {
                    GameEntity tile = entity.shooterAddTile.tile;

                    if (!tile.isShooterTile)
                    {
                        tile.isShooterTile = true;
                    }

                    // A power-up tile goes to the front and is selected, and the view of every
                    // non-power-up tile is hidden. Any other tile goes to the end while the front
                    // tile stays selected. For example, inventory [A, B] plus power-up P becomes
                    // [P, A, B] with A and B hidden.
                    if (tile.isPowerUpTile)
                    {
                        this._gameContext.shooterEntity.shooterInventory.inventory.Insert(0, tile);
                        _gameContext.shooterEntity.Select(tile);
                        HideInventoryBalls();
                    }
                    else 
                    {
                        this._gameContext.shooterEntity.shooterInventory.inventory.Add(tile);
                        _gameContext.shooterEntity.Select(this._gameContext.shooterEntity.shooterInventory.inventory[0]);
                    }

                    // Get the view to active again.
                    tile.view.instance.Active = true;

                    // Marking the command consumed keeps Filter from handling it again before it
                    // is destroyed.
                    entity.isConsumed = true;
                    entity.isDestroyed = true;
                }

                this._gameContext.shooterEntity.ReplaceShooterInventory(this._gameContext.shooterEntity.shooterInventory.inventory);
            }
        }

        private void HideInventoryBalls()
        {
            foreach (GameEntity inventoryTile in this._gameContext.shooterEntity.shooterInventory.inventory)
            {
                if (!inventoryTile.isPowerUpTile)
                {
                    inventoryTile.view.instance.Active = false;
                }
            }
        }

        #endregion
    }
}
