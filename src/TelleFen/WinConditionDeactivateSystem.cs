/*
 * Handles WinConditionDeactivate signals by clearing Active on the referenced win condition, which
 * removes it from groups that require Active, such as the one GetCurrentLevelActiveWinConditions
 * reads. Each signal is then consumed and destroyed.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

namespace TelleFen {
    public sealed class WinConditionDeactivateSystem : ReactiveSystem<GameEntity> {

        public WinConditionDeactivateSystem(Contexts contexts) : base(contexts.game) {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            return context.CreateCollector(GameMatcher.WinConditionDeactivate.Added());
        }

        protected override bool Filter(GameEntity entity) {
            // Only unconsumed signals pass, which prevents the same signal from being handled
            // twice.
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities) {
            foreach (var e in entities) {
                // set active false from winCondition
                e.winConditionDeactivate.winConditionEntity.isActive = false;

                // consume and destroy
                e.isConsumed = true;
                // The signal entity is discarded once its target has been deactivated.
                e.isDestroyed = true;
            }
        }
    }
}
