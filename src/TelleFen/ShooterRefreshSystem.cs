/*
 * Refreshes the shooter after a ShooterRefresh flag is added. It asks the shooter service to
 * recompute tile spawn probabilities, then points every inventory tile that carries a board id at
 * the active board. Only the first collected entity's flag is cleared.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// This System refreshes the tile probability to spawn.
    /// </summary>
    public sealed class ShooterRefreshSystem : ReactiveSystem<GameEntity>
    {
        #region Variables
        /// <summary>
        /// The context.
        /// </summary>
        private readonly GameContext _context;
        #endregion

        #region Constructors
        public ShooterRefreshSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }
        #endregion

        #region Collector and filter
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterRefresh.Added());
        }
        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }
        #endregion

        #region Execution
        protected override void Execute(List<GameEntity> entities)
        {
            // Only the first collected entity is used for clearing the flag.
            GameEntity shooterEntity = entities[0];

            RefreshProbability();
            // Probabilities are refreshed before the inventory's board ids are updated.
            RefreshInventoryBoard();

            shooterEntity.isShooterRefresh = false;
        }

        private void RefreshProbability()
        {
            _context.shooterService.instance.RefreshSpawnProbability();
        }

        private void RefreshInventoryBoard()
        {
            List<GameEntity> inventory = Contexts.sharedInstance.game.shooterEntity.shooterInventory.inventory;
            foreach (GameEntity item in inventory)
            {
                // Only entries with both a tile and a board id are updated; others keep their
                // state.
                if (item.hasTile && item.hasBoardId)
                {
                    // Uses Replace, so listeners on BoardId see the move to the active board.
                    item.ReplaceBoardId(Contexts.sharedInstance.game.level.activeBoardEntity.board.boardId);
                }
            }
        }
        #endregion
    }
}
