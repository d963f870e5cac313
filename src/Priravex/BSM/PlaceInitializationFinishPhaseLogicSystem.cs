/*
 * Finishes the place-initialization phase when PlaceInitialize is removed from a meta game entity.
 * Filter accepts every collected entity. Execute marks the entity consumed and destroyed, then
 * issues the finish command for the current phase.
 */
using Entitas;
using TelleFen;
using System.Collections.Generic;

namespace Priravex.BSM
{
    public sealed class PlaceInitializationFinishPhaseLogicSystem : ReactiveSystem<MetaGameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public PlaceInitializationFinishPhaseLogicSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.PlaceInitialize.Removed());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            // Entitas only calls Execute with a non-empty list, so index 0 exists. Only the first
            // entity is consumed and destroyed, and one finish command is issued per execution.
            var entity = entities[0];
            entity.isConsumed = true;
            entity.isDestroyed = true;
            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
