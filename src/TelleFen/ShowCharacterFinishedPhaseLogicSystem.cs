/*
 * Finishes the show-character phase as soon as ShowCharacterFinishedPhase is added to a game-state
 * entity, passing that same entity to CreatePhaseFinishCommand. ShowCharacterPhaseLogicSystem sets
 * this flag on the phase entity.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowCharacterFinishedPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        
        public ShowCharacterFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.ShowCharacterFinishedPhase.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // No filtering: any entity that gains the flag is treated as the phase to finish.
            return true;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];
            _gameStateContext.CreatePhaseFinishCommand(e);
        }
    }
}
