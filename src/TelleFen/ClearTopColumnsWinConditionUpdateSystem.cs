using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Counts down the "clear the top columns" goals for each top-row cell that empties (row 0
    /// is the ceiling, so the top row of tiles is row 1).
    /// </summary>
    public sealed class ClearTopColumnsWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;

        public ClearTopColumnsWinConditionUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.ClearColumnsWinCondition, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Empty.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isCell && entity.isEmpty && entity.hasBoardPosition && (int)entity.boardPosition.value.y == 1;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var condition in _winConditions.GetEntities())
            {
                if (!condition.isCompleted)
                {
                    _context.CreateEntity().AddWinConditionUpdate(condition, -entities.Count);
                }
            }
        }
    }
}
