using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    /// <summary>
    /// Reacts when the next-board-initialize flag is removed from a game entity. The first
    /// collected entity is always marked consumed and destroyed, but the current phase is finished
    /// only when its id is the next-board phase.
    /// </summary>
    public sealed class SetupNextBoardFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public SetupNextBoardFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.NextBoardInitialize.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var command = entities[0];

            command.isConsumed = true;
            command.isDestroyed = true;

            // When another phase is current, the command is still consumed, but no phase-finish
            // command is created.
            if(_gameStateContext.currentPhase.id.Equals(PhaseSchema.KeySetUpNextBoard))
            {
                _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
            }
        }
    }
}
