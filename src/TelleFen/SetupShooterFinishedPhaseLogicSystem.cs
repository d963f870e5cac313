/*
 * Finishes the current phase once the shooter-initialize flag is removed from a game entity, which
 * marks the end of the command SetupShooterPhaseLogicSystem creates. The first collected entity is
 * marked consumed and destroyed before the phase-finish command is issued for the current phase.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupShooterFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public SetupShooterFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterInitialize.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Every removal is accepted.
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var command = entities[0];

            command.isConsumed = true;
            command.isDestroyed = true;

            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
