/*
 * Finishes the current phase whenever MissionChecker is removed from a meta game entity. Filter
 * accepts every entity. This system never destroys the entity.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class MissionCheckFinishPhaseLogicSystem : ReactiveSystem<MetaGameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public MissionCheckFinishPhaseLogicSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.MissionChecker.Removed());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            // One finish command is issued per execution, however many entities were collected.
            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
