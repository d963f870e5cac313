/*
 * Starts the change-place phase on activation. With no place entity it only logs an error. A place
 * entity not flagged for change goes straight to the context's ChangePlaceFinished call. A flagged
 * one re-enables input and shows the resume pop-up, and the phase stays open until a
 * PlaceChangeFinish component reaches ChangePlaceFinishedPhaseLogicSystem.
 */
using Entitas;
using ZalvaNex;
using ZalvaNexLogic;
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common;
using Priravex.Common.UI;

namespace Priravex.BSM
{
    public sealed class ChangePlacePhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly MetaGameContext _metaGameContext;

        public ChangePlacePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _metaGameContext = contexts.metaGame;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyChangePlace);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            GameStateEntity entity = entities[0];

            /// only if we have changed the place we start the transition
            MetaGameEntity placeEntity = _metaGameContext.placeEntity;

            // This path creates no finish command, so the phase stays active after the error.
            if (placeEntity != null)
            {
                if (placeEntity.isChangePlace == false)
                {
                    /// for any reason we didnt start the change ->
                    _metaGameContext.ChangePlaceFinished();
                }
                else
                {
                    // Input is enabled before the pop-up opens. The transition itself is triggered
                    // later by the finish handler, which checks the same isChangePlace flag.
                    Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.EnableInput(true);

                    Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.RESUME, null, true, true, false);
                }
            }
            else
            {
                Debug.LogError("[CHANGEPLACEPHASE] There are no place to load");
            }
        }
    }
}
