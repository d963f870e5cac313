/*
 * Handles BoardSwitch commands: when the target board entity has a Board, the source board is
 * cleaned with its own cells, the target is activated with its cells, and the level and current
 * level board are pointed at the target. Every command is then consumed, loses BoardSwitch and is
 * marked destroyed, whether or not the switch took place.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Board switch: the board the level moves to becomes the active one and is activated, the
    /// one it leaves is deactivated and cleaned.
    /// </summary>
    public sealed class BoardSwitchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BoardSwitchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoardSwitch.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Consumed commands are ignored, so one switch is not run twice.
            return entity.hasBoardSwitch && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                var from = command.boardSwitch.boardEntityFrom;
                var to = command.boardSwitch.boardEntityTo;
                if (to != null && to.hasBoard)
                {
                    // Source cells are gathered before CleanBoard runs, so the list reflects the
                    // board before cleaning; a missing source gives an empty array.
                    var cells = cellsOf(from);
                    if (from != null && from.hasBoard)
                    {
                        from.board.instance.CleanBoard(from, cells, command);
                    }
                    to.board.instance.Activate(to, true, cellsOf(to));
                    // Keeps the level id and board id list and makes the target the level's active
                    // board.
                    _context.ReplaceLevel(_context.level.levelId, _context.level.boardIds, to, null);
                    _context.ReplaceCurrentLevelBoard(to.board.boardId);
                }
                // Runs for commands with no valid target too, so a bad command is still removed.
                command.isConsumed = true;
                command.RemoveBoardSwitch();
                command.isDestroyed = true;
            }
        }

        GameEntity[] cellsOf(GameEntity board)
        {
            var cells = new List<GameEntity>();
            if (board != null && board.hasBoard)
            {
                // Scans every cell with a BoardId and keeps those whose id equals the board's id.
                foreach (var cell in _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.BoardId)))
                {
                    if (cell.boardId.value == board.board.boardId)
                    {
                        cells.Add(cell);
                    }
                }
            }
            // A null or board-less entity gives an empty array, never null.
            return cells.ToArray();
        }
    }
}
