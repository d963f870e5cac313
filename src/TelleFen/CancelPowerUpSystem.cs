/*
 * Reacts to PowerUpDisable requests by cancelling the power-up tile held in the first inventory
 * slot. That tile gets a ShooterRemoveTile request entity and its view is hidden. The shooter then
 * selects the second slot, or nothing if there is none, and the powerUpUsed stat is cleared. Each
 * request entity is consumed and destroyed even when slot 0 holds no power-up tile.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [DontGenerate(true)]
    public sealed class CancelPowerUpSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public CancelPowerUpSystem(Contexts contexts) : base(contexts.game)
		{
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.PowerUpDisable.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return !entity.isConsumed;
		}

		protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
		{
			foreach (GameEntity entity in entities)
			{
                GameEntity powerUpTile = GetActivePowerUp();
                if (powerUpTile != null && powerUpTile.isPowerUpTile) {
                    GameEntity removeTileEntity = _context.CreateEntity();
                    // Removal is queued as a separate entity carrying the tile, not done here.
                    removeTileEntity.AddShooterRemoveTile(powerUpTile);
                    powerUpTile.view.instance.Active = false;

                    // GetNextInventoryTile gives slot 1, or null when the cancelled tile was the
                    // only entry.
                    _context.shooterEntity.Select(GetNextInventoryTile());

                    Contexts.sharedInstance.gameState.stats.powerUpUsed = false;
                }

				entity.isConsumed = true;
                entity.isDestroyed = true;
            }
        }

        /// <summary>
        /// Reads index 0 directly, so it expects a non-empty inventory; an empty list throws.
        /// </summary>
        private GameEntity GetActivePowerUp() {
            GameEntity tile = _context.shooterEntity.shooterInventory.inventory[0];
            return tile;
        }

        private GameEntity GetNextInventoryTile() {
            GameEntity tile = null;
            if (_context.shooterEntity.shooterInventory.inventory.Count > 1) {
                tile = _context.shooterEntity.shooterInventory.inventory[1];
            }

            return tile;
        }
    }
}
