/*
 * When a cell entity gains a BoardPosition and has a BoardId and is not destroyed, has the board
 * service reposition it on every Board entity whose board id equals the cell's BoardId.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Keeps each board element at the world position of its board position on its board.
    /// </summary>
    public sealed class BoardPositionSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BoardPositionSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoardPosition.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Only cells pass, so other elements with a BoardPosition are not moved here.
            return entity.hasBoardPosition && entity.isCell && entity.hasBoardId && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Board entities form the outer loop, so each cell is compared with each board; a cell
            // whose BoardId matches no board is not moved.
            foreach (var board in _context.GetGroup(GameMatcher.Board).GetEntities())
            {
                foreach (var e in entities)
                {
                    if (board.board.boardId == e.boardId.value)
                    {
                        _context.boardService.instance.RepositionCellEntity(board, e);
                    }
                }
            }
        }
    }
}
