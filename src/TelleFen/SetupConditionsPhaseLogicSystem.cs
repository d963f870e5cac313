using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// The SetupConditions phase creates the level's conditions; InitializeConditions activates
    /// them. Each finishes when its command flag is cleared.
    /// </summary>
    public sealed class SetupConditionsPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameContext _gameContext;

        public SetupConditionsPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished &&
                (entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeySetupConditions) || entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyInitializeConditions));
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var command = _gameContext.CreateEntity();
            if (entities[0].phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeySetupConditions))
            {
                command.isConditionsCreate = true;
            }
            else
            {
                command.isConditionsInitialize = true;
                // The board is set up by now: its rescue tiles turn into their recipe's tile for
                // the level's first win condition (RescueTileInitializeEventSystem).
                command.isRescueTileInitialize = true;
            }
            command.isCommand = true;
        }
    }
}
