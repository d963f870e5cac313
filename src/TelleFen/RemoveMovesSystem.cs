using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Takes the requested moves off the move count (never below zero).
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
                }
                e.isDestroyed = true;
            }
        }
    }
}
