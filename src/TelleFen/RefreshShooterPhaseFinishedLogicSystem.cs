/*
 * Finishes the current phase once the shooter-refresh flag is removed from a game entity. That
 * removal is taken as the end of the command RefreshShooterPhaseLogicSystem creates. The first
 * collected entity is marked consumed and destroyed. A phase-finish command is then issued for the
 * context's current phase entity, without checking its id.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class RefreshShooterPhaseFinishedLogicSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public RefreshShooterPhaseFinishedLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterRefresh.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Every removal is accepted; the trigger alone decides.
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
