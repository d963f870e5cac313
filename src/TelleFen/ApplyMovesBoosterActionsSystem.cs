/*
 * Moves booster actions: raises the game state's move count by the booster amount and spawns an
 * entity flagged delayed-add-moves with a 0.3 delay.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class ApplyMovesBoosterActionsSystem : ApplyBoosterActionsSystem
    {
        public ApplyMovesBoosterActionsSystem(Contexts contexts) : base(contexts, BoosterType.Moves)
        {
        }

        protected override bool isCommand(GameEntity entity) { return entity.isApplyMovesBooster; }

        protected override void apply(BoosterData data)
        {
            var gameState = Contexts.sharedInstance.gameState;
            // A missing Moves component counts as 0; for example, 5 moves and amount 3 give 8.
            gameState.ReplaceMoves((gameState.hasMoves ? gameState.moves.count : 0) + data.amount);
            var delayed = _context.CreateEntity();
            delayed.AddDelay(0.3f);
            delayed.isDelayedAddMoves = true;
        }
    }
}
