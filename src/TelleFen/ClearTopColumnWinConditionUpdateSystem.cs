/*
 * Reacts when entities gain Empty and keeps only cells in row 1. For each such cell, it sends -1
 * to every active, unfinished clear-column goal whose columnIndex matches the cell's column.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Completes a "clear this top column" goal when the top-row cell of its column empties.
    /// </summary>
    public sealed class ClearTopColumnWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;

        public ClearTopColumnWinConditionUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.ClearColumnWinCondition, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Empty.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // The y value is truncated before it is compared, so a position of 1.4 also counts as
            // row 1.
            return entity.isCell && entity.isEmpty && entity.hasBoardPosition && (int)entity.boardPosition.value.y == 1;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var cell in entities)
            {
                foreach (var condition in _winConditions.GetEntities())
                {
                    // A cell in column 3 updates only goals with columnIndex 3, and two goals on
                    // that column each get an update.
                    if (!condition.isCompleted && condition.clearColumnWinCondition.columnIndex == (int)cell.boardPosition.value.x)
                    {
                        // Each cell posts its own -1, so a single goal can receive several updates
                        // in one batch.
                        _context.CreateEntity().AddWinConditionUpdate(condition, -1);
                    }
                }
            }
        }
    }
}
