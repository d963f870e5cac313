/*
 * For each WinConditionComplete signal not yet consumed, the referenced win condition is marked
 * completed and a WinConditionFinish signal is created for it; the handled signal is then consumed
 * and destroyed. WinConditionFinishSystem picks up the new signal and sets isFinished, so
 * completing and finishing happen as two separate steps.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

namespace TelleFen {
    public sealed class WinConditionCompleteSystem : ReactiveSystem<GameEntity> {

        readonly GameContext _context;

        public WinConditionCompleteSystem(Contexts contexts) : base(contexts.game) {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            return context.CreateCollector(GameMatcher.WinConditionComplete.Added());
        }

        protected override bool Filter(GameEntity entity) {
            // Signals already consumed are skipped, so a signal is never applied twice.
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities) {
            foreach (var e in entities) {
                // set completed field on the win condition entity
                e.winConditionComplete.winConditionEntity.isCompleted = true;

                // fire signal win condition finish
                var signalEntity = _context.CreateEntity();
                // The finish signal is a new entity, so it is collected on a later pass rather
                // than inside this loop.
                signalEntity.AddWinConditionFinish(e.winConditionComplete.winConditionEntity);

                // Consuming and destroying the signal ends its life once it has been handled.
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
