/*
 * Closes the setup-stage phase once stage initialization is done. It reacts when StageInitialize
 * is removed from a game entity, marks that entity consumed and destroyed, and asks the game-state
 * context to finish whatever phase is current.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class SetupStageFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;
        
        public SetupStageFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // Fires on removal of the StageInitialize flag, which SetupStagePhaseLogicSystem sets
            // on its command entity.
            return context.CreateCollector(GameMatcher.StageInitialize.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Entitas calls Execute only with a non-empty list, so entities[0] exists; any other
            // entity collected in the same frame is left untouched.
            var e = entities[0];
            e.isConsumed = true;
            e.isDestroyed = true;
            
            _gameStateContext.CreatePhaseFinishCommand(
                _gameStateContext.currentPhase.entity
            );
        }
    }
}
