/*
 * Applies each WinConditionUpdate signal by adding its amount to the target win condition's
 * remaining amount. When the result is zero or below, a WinConditionComplete signal is created for
 * WinConditionCompleteSystem. Every signal is consumed and destroyed afterwards.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

namespace TelleFen {
    public sealed class WinConditionUpdateSystem : ReactiveSystem<GameEntity> {

        readonly GameContext _context;

        public WinConditionUpdateSystem(Contexts contexts) : base(contexts.game) {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            return context.CreateCollector(GameMatcher.WinConditionUpdate.Added());
        }

        protected override bool Filter(GameEntity entity) {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities) {
            foreach (var e in entities) {
                //update the win condition value by the amount
                e.winConditionUpdate.winConditionEntity.amount.value += e.winConditionUpdate.amount;

                //if the win condition reach its complete state complete, flag to complete
                if (e.winConditionUpdate.winConditionEntity.amount.value <= 0)
                {
                    // Example: a remaining 3 plus an update of -3 gives 0, so a complete signal
                    // fires, while 3 plus -1 gives 2 and nothing fires. Any later update that
                    // leaves the value at or below zero creates another complete signal.
                    var signalEntity = _context.CreateEntity();
                    signalEntity.AddWinConditionComplete(e.winConditionUpdate.winConditionEntity);
                }

                // Consuming the signal stops the Filter from passing it again.
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
