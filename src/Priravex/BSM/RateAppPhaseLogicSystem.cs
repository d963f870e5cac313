/*
 * Handles the rate-app phase: when the phase is activated, it may show the rate prompt for the
 * player's current level, then it always finishes the phase. The prompt is shown only when three
 * things hold. The game mode must mark the level as one that shows the rate prompt, and the player
 * must not have cancelled it. The level must also not be the one stored under "ASKED_ON_LEVEL".
 */
using Entitas;
using TelleFen;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class RateAppPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        public RateAppPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }


        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyRateApp);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            string currentLevelId = PlayerManager.instance.GetPlayerCurrentLevelId(PlayerManager.instance.currentPlayerId);
            var askedCancel = PlayerManager.instance.GetCurrentPlayerState().rateAppCancelled;
            // A missing "ASKED_ON_LEVEL" key reads as string.Empty, and the check below treats
            // that as "never asked".
            string levelOfLastAskedIfCancelled = PlayerPrefs.GetString("ASKED_ON_LEVEL", string.Empty);

            // This is true only when a stored level exists and equals the current level id. For
            // example, stored "A" with current "A" suppresses the prompt, while stored "A" with
            // current "B" allows it.
            bool hasCancelledAndWasntAskedPreviously = levelOfLastAskedIfCancelled != string.Empty && currentLevelId.Equals(levelOfLastAskedIfCancelled);

            if (MetaGameManager.instance.CurrentMetaGameGameMode.IsLevelToShowRate(currentLevelId)
                && !askedCancel 
                && !hasCancelledAndWasntAskedPreviously)
            {
                MetaGameManager.instance.CurrentMetaGameGameMode.ShowRateApp(currentLevelId);
            }

            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
