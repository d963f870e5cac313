/*
 * Game controller for event gameplay. It reports the "GameplayEvent" mode name, supplies
 * infinite-level level and init features, and sends the player to the main menu when a reward
 * popup closes. Clean records the current and previous event levels from the blackboard before the
 * base cleanup runs. When checkClean is set, canBeRestarted uses those two records to mark stage
 * entities, and stage obstacles or tile collectors that differ between the two levels, as
 * restartable. OnEnable and OnDisable keep the static reward-closed subscription paired.
 */
using TelleFen;
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM
{
    public class EventGameController : GameController
    {
        public const string EVENT_GAMEPLAY_GAMEMODE = "GameplayEvent";
        
        /// <summary>
        /// Set only in Clean, so it stays null until Clean has run, which disables the extra checks
        /// in canBeRestarted.
        /// </summary>
        protected LevelJson currentLevel;
        /// <summary>
        /// Set in Clean from the id the blackboard keeps for the previous level.
        /// </summary>
        protected LevelJson lastLevel;
        public bool checkClean;

        protected override void OnEnable()
        {
            base.OnEnable();
            // The event is static, so the matching unsubscribe in OnDisable stops a disabled
            // controller from still reacting to reward popups.
            RewardUIPopUpController.OnRewardClosed += RewardUiPopUpControllerOnOnClosed;
        }

        private void OnDisable()
        {
            RewardUIPopUpController.OnRewardClosed -= RewardUiPopUpControllerOnOnClosed;
        }

        protected override string getGameModeName()
        {
            return EVENT_GAMEPLAY_GAMEMODE;
        }

        protected override Feature getLevelFeature(Contexts contexts)
        {
            return new InfiniteLevelFeature(contexts, "LevelSystems");
        }

        protected override Feature getGameInitFeature(Contexts contexts)
        {
            return new InfiniteGameInitFeature(contexts, "GameInitSystems");
        }

        public override void Clean()
        {
            currentLevel = Singleton<BlackboardImpl>.instance.transientData.events.currentLevel;
            // The blackboard stores the previous level only as an id, so its JSON is fetched
            // through the level manager.
            lastLevel = Singleton<LevelManagerImpl>.instance.GetLevelJson(Singleton<BlackboardImpl>.instance.transientData.events.lastLevel, true);
            
            base.Clean();
        }

        public override bool canBeRestarted(GameEntity entity)
        {
            // All three conditions must hold; otherwise the result comes from the base rule.
            if (checkClean && lastLevel != null && currentLevel != null)
            {
                // Check if current level has a different stage
                if (entity.isStage || (entity.isStageElement && entity.hasStageObstacleData && !lastLevel.levelConfig.stageId.Equals(currentLevel.levelConfig.stageId)))
                {
                    // Reached for any stage entity, or for a stage element with obstacle data when
                    // the stage ids differ, for example stage A followed by stage B.
                    return true;
                }

                // Check if current level has a different tile collector than the last one - to clean entities
                if (entity.hasTileCollectorData)
                {
                    var currentTileCollector = Singleton<RecipeManagerImpl>.instance.GetRecipeTileCollector(currentLevel.id);
                    var lastTileCollector = Singleton<RecipeManagerImpl>.instance.GetRecipeTileCollector(lastLevel.id);
                    // Both collectors must exist and have different ids; if either level has none,
                    // the entity falls through to the base rule.
                    if (currentTileCollector != null && lastTileCollector != null && !currentTileCollector.id.Equals(lastTileCollector.id))
                    {
                        return true;
                    }
                }
            }
            // The base class decides every case the event rules above do not match.
            return base.canBeRestarted(entity);
        }

        private void RewardUiPopUpControllerOnOnClosed()
        {
            // The scene change is flagged before navigating to the main menu.
            Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.SetChangingScene();
            Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.GoToMainMenu();
        }
    }
}
