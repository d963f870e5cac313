/*
 * Closes the SetupConditions and InitializeConditions phases. When a command entity loses its
 * ConditionsCreate or ConditionsInitialize flag, that command is consumed and destroyed. A finish
 * command is then issued for the current phase, once per batch rather than per command, and only
 * when a current phase exists.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class SetupConditionsFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameStateContext _gameStateContext;

        public SetupConditionsFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ConditionsCreate.Removed(), GameMatcher.ConditionsInitialize.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Checking isConsumed stops an already handled command from finishing the phase a
            // second time.
            return entity.isCommand && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                command.isConsumed = true;
                command.isDestroyed = true;
            }
            if (_gameStateContext.hasCurrentPhase)
            {
                _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
            }
        }
    }
}
