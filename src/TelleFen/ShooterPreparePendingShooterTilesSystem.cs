/*
 * Turns remaining moves into party-time tiles when a PartyTime flag is added. With an active
 * board, it queues one party-time tile creation per remaining move at the shooter's position, each
 * delayed a further configured step. With no moves left, it finishes the current game phase
 * instead. In both cases the shooter's inventory tile views are hidden. The PartyTime flag is
 * cleared afterwards.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>System that create the required game tiles from the shooter in party time.</summary>
    public sealed class ShooterPreparePendingShooterTilesSystem : ReactiveSystem<GameEntity>
    {
        #region Variables
        /// <summary>The context.</summary>
        private readonly GameContext _context;
        #endregion


        #region Constructor
        public ShooterPreparePendingShooterTilesSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }
        #endregion


        #region Collector and filter
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.PartyTime.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }
        #endregion

        #region Execute
        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
            {
                // Without an active board carrying a board id, nothing is created or hidden,
                // though the flag is still cleared.
                GameEntity activeBoard = _context.level.activeBoardEntity;
                //Prepare the tiles
                if (activeBoard != null && activeBoard.hasBoard && activeBoard.board.boardId != null)
                {
                    int tilesCount = Contexts.sharedInstance.gameState.moves.count;
                    GameEntity shooter = _context.shooterEntity;
                    // The rule is built locally as unlimited, so the occurrence check below always
                    // lets it through.
                    SpawnRuleData rule = getSpawnRule();
                    if (rule.maxOccurrences > 0 || rule.maxOccurrences == -1)
                    {
                        if (tilesCount > 0)
                        {
                            //Tiles in inventory
                            for (int i = 0; i < tilesCount; i++)
                            {
                                // Tiles are drawn from the board's available tile ids with true as
                                // the service flag and no probability table.
                                TileData tile = _context.boardService.instance.GetSpawnRuleTileData(rule, activeBoard.board.boardId, _context.boardService.instance.GetBoardAvailableTilesIds(activeBoard.board.boardId, true), null);
                                // Delays grow linearly. For example, a factor of 0.2 gives delays
                                // of 0, 0.2 and 0.4 for three moves.
                                TileGameContextExtension.CreateTileCreateByPartyTimeCommand(_context, tile.id, _context.shooterEntity.position.value, i * GetDelayTimeBetweenBalls());
                            }
                        }
                        else
                        {
                            // No move left to fire: the party-time phase ends at once; WaitStageTilesPartyTime's start
                            // delay lets the board's tiles, matched by party time, fall before it counts them.
                            Contexts.sharedInstance.gameState.CreatePhaseFinishCommand(Contexts.sharedInstance.gameState.currentPhase.entity);
                        }
                    }
                    //Hide shooter balls
                    foreach (GameEntity tile in shooter.shooterInventory.inventory)
                    {
                        // Hides each inventory tile's view; every inventory entry is expected to
                        // have a view.
                        tile.view.instance.Active = false;
                    }
                }

                // The trigger entity is neither consumed nor destroyed; only its flag is cleared.
                entity.isPartyTime = false;
            }
        }

        /// <summary>
        /// Builds a fresh rule on each call: any color, Normal type and unlimited occurrences.
        /// </summary>
        private SpawnRuleData getSpawnRule()
        {
            SpawnRuleData rule = new SpawnRuleData();
            List<TileColor> colors = new List<TileColor>() { TileColor.Any };
            rule.tileColors = colors;
            rule.tileTypes = new List<TileType>() { TileType.Normal };
            rule.maxOccurrences = -1;
            return rule;
        }

        /// <summary>
        /// Gets the delay time between balls.
        /// </summary>
        /// <returns>The delay time between balls.</returns>
        private float GetDelayTimeBetweenBalls()
        {
            // The configured factor is the time step between consecutive party-time tiles.
            float returnValue = Contexts.sharedInstance.gameState.gameConfig.data.partyTimeShootTimeFactor;

            return returnValue;
        }
        #endregion
    }
}
