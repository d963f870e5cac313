/*
 * Reacts to BoardInitialize on an unconsumed entity and builds that board as the current, not the
 * next, board. The static createBoard takes the board data from the board service, wraps a new
 * GameBoard in a board entity, parents it under the level entity, applies the level's match rule
 * config for that board, and finally asks the service to create the grid, handing it the command.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Builds the active board for a BoardInitialize command: board entity, match rules, then the
    /// grid, whose cells arrive as cell-create commands; the command receives BoardFillFinish.
    /// </summary>
    public sealed class BoardInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BoardInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoardInitialize.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Consumed commands are skipped so a board is not built twice from the same command.
            return !entity.isConsumed && entity.hasBoardInitialize;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                createBoard(_context, command.boardInitialize.boardId, false, command);
            }
        }

        /// <summary>
        /// Static so other code can build a board, with isNextBoard choosing between current and
        /// next board.
        /// </summary>
        public static void createBoard(GameContext context, string boardId, bool isNextBoard, GameEntity command)
        {
            var service = context.boardService.instance;
            BoardData data = service.GetCurrentBoardData(boardId);
            // An unknown board id logs an error and builds nothing, so the command gets no further
            // handling here.
            if (data == null)
            {
                Debug.LogError("[BoardInitializeSystem] No board data: " + boardId);
                return;
            }
            GameBoard board = BoardManagerImpl.instance.GetNewGameBoard();
            // If no GameBoard comes back, null is passed for both the view and the board.
            var boardEntity = service.CreateBoardEntity(data, board != null ? board.GetComponent<UnityViewController>() : null, board, isNextBoard);
            if (context.hasLevel && boardEntity != null)
            {
                // Only when the context has a Level and an entity was created.
                boardEntity.SetParentEntity(context.levelEntity);
            }
            if (context.levelEntity != null && context.levelEntity.hasLevelConfig)
            {
                // The match rules are set up before the grid is created.
                service.SetupMatchRuleConfig(context.levelEntity.levelConfig.matchConfigId, data.boardId);
            }
            // isNextBoard is passed once as given and once negated, so the two flags always
            // differ.
            service.CreateGrid(data, string.Empty, isNextBoard, false, !isNextBoard, command);
        }
    }
}
