/*
 * Handles the star-event phase: when the phase is activated, it shows the star event pop-up if the
 * Blackboard reports a completed star event level. It then clears the star event flags and
 * finishes the phase. The phase finish command is issued whether or not the pop-up was shown.
 */
using Entitas;
using TelleFen;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class OpenStarEventPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        public OpenStarEventPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyOpenStarEvent);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            bool isStarEventCompleted = Blackboard.instance.transientData.gameplay.isStarEventLevelCompleted;
            // The completion flag is cleared only after the pop-up call, so each completion shows
            // the pop-up at most once.
            if (isStarEventCompleted)
            {
                MetaGameManager.instance.CurrentMetaGameGameMode.ShowStarEventPopUp();
                Blackboard.instance.transientData.gameplay.isStarEventLevelCompleted = false;
            }

            // isStarEventLevel is reset on every activation, including when no star event level
            // was completed.
            Blackboard.instance.transientData.meta.isStarEventLevel = false;
            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
