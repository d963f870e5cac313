/*
 * Reacts to tiles gaining the ShooterTile component by putting each one into the shooter entity's
 * inventory list and then updating the shooter's selection. A power-up tile is selected directly.
 * For any other tile, the inventory's first entry stays selected.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using TelleFen;

namespace TelleFen
{
    public sealed class AddTileToShooterInventorySystem : ReactiveSystem<GameEntity>
    {
        #region private fields
        private readonly GameContext _context;

        #endregion

        #region constructor
        public AddTileToShooterInventorySystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }
        #endregion


        #region ReactiveSystem methods

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
			return context.CreateCollector(GameMatcher.ShooterTile.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
			// Tiles that are already board cells are skipped.
			return !entity.isCell;
        }

        protected override void Execute(List<GameEntity> entities)
        {

			// Add the entity to the shooter inventory  
			foreach (GameEntity entity in entities)
			{
				// A tile is added only when the shooter entity has both its Shooter and
				// ShooterInventory components. Otherwise the tile is passed over.
				if (_context.shooterEntity.hasShooter && _context.shooterEntity.hasShooterInventory) 
				{
					_context.shooterEntity.shooterInventory.inventory.Add(entity);

					if (entity.isPowerUpTile)
					{
						_context.shooterEntity.Select(entity);					
					}
					else 
					{
						_context.shooterEntity.Select(_context.shooterEntity.shooterInventory.inventory[0]);
					}
				}
            }
        }
        #endregion
    }
}
