using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Takes the requested moves off the move count (never below zero), and counts them in the level's
    /// stats as used (a shot's move; analytics' userMoves, the move missions).
    /// </summary>
    public sealed class RemoveMovesSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;

        public RemoveMovesSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.RemoveMove.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasRemoveMove && !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                if (_context.hasMoves)
                {
                    _context.ReplaceMoves(Mathf.Max(0, _context.moves.count - e.removeMove.count));
                    _context.stats.usedMoves += e.removeMove.count;
                }
                e.isDestroyed = true;
            }
        }
    }
}
