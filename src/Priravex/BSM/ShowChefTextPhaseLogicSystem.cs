/*
 * Runs the show-chef-text phase: when a matching phase entity is activated, it shows at most one
 * chef text for the current level, marks it seen in PlayerPrefs, then finishes the phase.
 */
using System.Collections.Generic;

using UnityEngine;
using Entitas;
using TelleFen;

namespace Priravex.BSM {
   public sealed class ShowChefTextPhaseLogicSystem : ReactiveSystem<GameStateEntity> {
      readonly GameStateContext _gameStateContext;

      public ShowChefTextPhaseLogicSystem(Contexts contexts) : base(contexts.gameState) {
         _gameStateContext = contexts.gameState;
      }

      protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
         return context.CreateCollector(GameStateMatcher.Activated.Added());
      }

      protected override bool Filter(GameStateEntity entity) {
         return entity.hasPhase && !entity.isFinished &&
            entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowChefText);
      }

      protected override void Execute(List<GameStateEntity> entities) {
         List<ChefTextData> data = Singleton<DataManagerImpl>.instance.GetChefText();
         if (data != null && data.Count > 0) {
            string levelId = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelId();
            foreach (ChefTextData chefTextData in data) {
               // Needs an exact match of minLevel to the current level id and a CHEST_TEXT_ flag
               // still at 0; setting it to 1 keeps the text from showing again, and break limits
               // each activation to one text.
               if (chefTextData.minLevel.Equals(levelId) && PlayerPrefs.GetInt("CHEST_TEXT_" + chefTextData.id, 0) == 0) {
                  Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.character.ShowText(chefTextData);
                  PlayerPrefs.SetInt("CHEST_TEXT_" + chefTextData.id, 1);
                  break;
               }
            }
         }

         // Runs even when no text was shown, so the phase always moves on; it finishes the
         // context's current phase, not the collected entities.
         _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
      }
   }
}
