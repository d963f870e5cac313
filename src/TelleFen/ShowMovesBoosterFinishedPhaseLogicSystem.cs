/*
 * Ends the moves-booster show phase. When LifeTime is removed from a game entity carrying
 * ShowMovesBooster, that entity is marked consumed and destroyed and the current phase is
 * finished. The LifeTime is the booster's showLifetime, set by ShowMovesBoosterPhaseLogicSystem.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowMovesBoosterFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;
        
        public ShowMovesBoosterFinishedPhaseLogicSystem(Contexts contexts): base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.LifeTime.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Other entities losing LifeTime are ignored, so unrelated timers cannot close this
            // phase.
            return entity.hasShowMovesBooster;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var e = entities[0];
            e.isConsumed = true;
            e.isDestroyed = true;
            
            // Finishes the context's current phase rather than the collected command entity.
            _gameStateContext.CreatePhaseFinishCommand(
                _gameStateContext.currentPhase.entity
            );
        }
    }
}
