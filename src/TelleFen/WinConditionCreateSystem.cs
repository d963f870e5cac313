/*
 * Turns each WinConditionCreate request into a win condition entity through the level service. The
 * new condition is active only when its board id equals the current board. The current board is
 * taken from the level's active board entity, or from the first listed board id when no board is
 * active. Each request is consumed and destroyed whether or not a condition was created.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

namespace TelleFen {
    public sealed class WinConditionCreateSystem : ReactiveSystem<GameEntity> {

        readonly GameContext _context;

        public WinConditionCreateSystem(Contexts contexts) : base(contexts.game) {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            return context.CreateCollector(GameMatcher.WinConditionCreate.Added());
        }

        protected override bool Filter(GameEntity entity) {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities) {
            foreach (var e in entities) {
                var currentBoardId = string.Empty;
                // The current board is worked out again for each request, so a change of active
                // board between requests within one batch is reflected.
                if (Contexts.sharedInstance.game.levelEntity.level.activeBoardEntity != null)
                {
                    currentBoardId = Contexts.sharedInstance.game.levelEntity.level.activeBoardEntity.board.boardId;
                }
                else
                {
                    // When no board is active this relies on boardIds holding at least one entry;
                    // an empty array throws here.
                    currentBoardId = Contexts.sharedInstance.game.levelEntity.level.boardIds[0];
                }

                // With an empty board id nothing is created, but the request is still consumed
                // below.
                if (!string.IsNullOrEmpty(currentBoardId))
                {
                    var data = _context.levelService.instance.GetWinConditionData(e.winConditionCreate.winConditionId);
                    // Equals is an exact, case-sensitive comparison: with current board "b1", a
                    // request for "b1" becomes active and a request for "b2" stays inactive.
                    _context.levelService.instance.CreateWinCondition(data, e.winConditionCreate.amount,
                                              e.winConditionCreate.boardId,
                                              currentBoardId.Equals(e.winConditionCreate.boardId));
                }

                // Consuming the request keeps the Filter from ever handling it again.
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
