/*
 * ReactiveSystem over game entities whose GetTrigger returns null, whose Filter accepts every
 * entity and whose Execute loop has an empty body.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

namespace TelleFen {
    public sealed class WinConditionUpdateSystemTemplate : ReactiveSystem<GameEntity> {

        public WinConditionUpdateSystemTemplate(Contexts contexts) : base(contexts.game) {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            return null;
        }

        protected override bool Filter(GameEntity entity) {
            return true;
        }

        protected override void Execute(List<GameEntity> entities) {
            foreach (var e in entities) {
            }
        }
    }
}
