/*
 * Moves a multi-board level on to the board that follows the current one in the level's boardIds
 * list. A NextBoardInitialize command passes through this system twice. On arrival it starts
 * building the next board through BoardInitializeSystem.createBoard, which receives the command
 * itself. When that same entity later gains BoardFillFinish, the collector fires again, and the
 * command is cleared, consumed and destroyed. When there is no next board, the flag is only
 * cleared.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Builds the level's next board for a NextBoardInitialize command; the flag is removed once
    /// its cells are filled.
    /// </summary>
    public sealed class NextBoardInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public NextBoardInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // There are two triggers: the command's arrival starts the build, and BoardFillFinish
            // on the same entity ends it.
            return context.CreateCollector(GameMatcher.NextBoardInitialize.Added(), GameMatcher.BoardFillFinish.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isNextBoardInitialize && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                // This is checked first, so a command whose fill is done is never sent to build
                // again.
                if (command.hasBoardFillFinish)
                {
                    command.isNextBoardInitialize = false;
                    command.isConsumed = true;
                    command.isDestroyed = true;
                    continue;
                }
                string nextBoardId = getNextBoardId();
                if (string.IsNullOrEmpty(nextBoardId))
                {
                    // With no following board nothing is built, and clearing the flag keeps Filter
                    // from picking this command again.
                    command.isNextBoardInitialize = false;
                    continue;
                }
                BoardInitializeSystem.createBoard(_context, nextBoardId, true, command);
            }
        }

        string getNextBoardId()
        {
            if (!_context.hasLevel || _context.level.boardIds == null || !_context.hasCurrentLevelBoard)
            {
                return null;
            }
            var ids = _context.level.boardIds;
            int index = ids.IndexOf(_context.currentLevelBoard.currentBoardId);
            // For example, boardIds [a, b, c] with current board b gives index 1 and returns c. A
            // current board of c (the last one), or an id not in the list (index -1), returns
            // null.
            return index >= 0 && index + 1 < ids.Count ? ids[index + 1] : null;
        }
    }
}
