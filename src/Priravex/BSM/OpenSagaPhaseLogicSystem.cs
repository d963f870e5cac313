/*
 * Handles the open-saga-map phase: when the phase is activated, it may queue one delayed request
 * to open the saga map, then finishes the phase. The request is a meta game entity with an
 * OpenSagaMap recipe id and a one-second Delay. ShowSagaMapSystem reacts when that Delay is
 * removed. The recipe ids come from the shared Blackboard and are cleared once they are used.
 */
using Entitas;
using System.Collections.Generic;
using BSF = TelleFen;

namespace Priravex.BSM
{
    public sealed class OpenSagaPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;

        public OpenSagaPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }


        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyOpenSagaMap);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {           
            // The saga recipe id has priority. When both ids are set, only the saga id is used and
            // cleared here, and the event id stays on the Blackboard for a later pass.
            string recipeId = Blackboard.instance.transientData.saga.completedRecipeId;
            string eventRecipeId = Blackboard.instance.transientData.events.completedRecipeId;
            if (!string.IsNullOrEmpty(recipeId))
            {
                // The entity is created through Contexts.sharedInstance rather than through the
                // contexts passed to the constructor.
                var metaGame = Contexts.sharedInstance.metaGame;
                var e = metaGame.CreateEntity();
                e.AddOpenSagaMap(recipeId);
                // The Delay value is 1f. ShowSagaMapSystem only runs once Delay is removed from
                // this entity.
                e.AddDelay(1f);
                Blackboard.instance.transientData.saga.completedRecipeId = string.Empty;
            }
            else if (!string.IsNullOrEmpty(eventRecipeId))
            {
                var metaGame = Contexts.sharedInstance.metaGame;
                var e = metaGame.CreateEntity();
                e.AddOpenSagaMap(eventRecipeId);
                e.AddDelay(1f);
                Blackboard.instance.transientData.events.completedRecipeId = string.Empty;
            }
            // The finish command is issued on every path, including when neither recipe id is set,
            // so this phase never waits for the map to open.
            BSF.PhaseGameStateContextExtension.CreatePhaseFinishCommand(_gameStateContext, _gameStateContext.currentPhase.entity);
        }
    }
}
