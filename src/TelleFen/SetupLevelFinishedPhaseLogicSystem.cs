/*
 * Finishes the current phase once the level-initialize flag is removed from a game entity, which
 * marks the end of the command SetupLevelPhaseLogicSystem creates. The first collected entity is
 * marked consumed and destroyed, and the finish is issued for the current phase without checking
 * its id.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupLevelFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public SetupLevelFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.LevelInitialize.Removed());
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
