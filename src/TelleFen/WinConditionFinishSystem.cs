/*
 * Last step of the win condition signal chain: for each unconsumed WinConditionFinish signal,
 * isFinished is set on the referenced win condition, and the signal entity is then consumed and
 * destroyed.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

namespace TelleFen {
    public sealed class WinConditionFinishSystem : ReactiveSystem<GameEntity> {

        public WinConditionFinishSystem(Contexts contexts) : base(contexts.game) {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            return context.CreateCollector(GameMatcher.WinConditionFinish.Added());
        }

        protected override bool Filter(GameEntity entity) {
            // The consumed check keeps a signal from being applied twice.
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities) {
            foreach (var e in entities) {
                // set isFinished field on the win condition entity
                e.winConditionFinish.winConditionEntity.isFinished=true;

                e.isConsumed=true;
                e.isDestroyed=true;
            }
        }
    }
}
