using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Phase logic: when the stop phase is activated, queues a stop command and then finishes the
    /// phase.
    /// </summary>
    public sealed class GameModeStopPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _context;

        public GameModeStopPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // Only unfinished phases with the stop key react; other activated entities are
            // ignored.
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyGameModeStop);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Similar to update, but on a reactive system, we only expect one entity to be in the entities list.
            GameStateEntity entity = entities[0];

            //Stop game mode
            _context.CreateGameModeStopCommand();
            _context.CreatePhaseFinishCommand(entity);
        }
    }

    /// <summary>
    /// Consumes stop commands; currently it only logs when a gameplay mode exists and changes no
    /// state.
    /// </summary>
    public sealed class GameModeStopSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _context;

        public GameModeStopSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.GameModeStop.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (GameStateEntity entity in entities)
            {
                GameStateEntity gameModeEntity = getGameModeEntity();

                stopGameMode(gameModeEntity);

                //Once the action has been done, destroy current entity.
                entity.isDestroyed = true;
            }
        }

        private GameStateEntity getGameModeEntity()
        {
            return _context.gameplayGameModeEntity;
        }

        private void stopGameMode(GameStateEntity gameModeEntity)
        {
            //For the moment we don't have any action to do when game is stopped, but just to easy the implementation of this kind of extra actions that could be done in the future.
            if(gameModeEntity != null && gameModeEntity.hasGameplayGameMode)
            {
                Debug.LogWarning("[" + this.GetType().Name + "] This logic is not implemented.");
            }
        }
    }
}
