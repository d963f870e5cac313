/*
 * Shows the pop-up for a completed event and grants its reward. Continue reads the current event
 * from the blackboard and the player's record of it. When that record exists, it stores the
 * event's recipe id as completed and closes the pop-up. It then builds the reward from the event's
 * product pack plus one unit of the recipe's product, applies and shows it, and marks the player's
 * event complete.
 */
using Priravex.Common.UI;
using Entitas;
using TelleFen;
using UnityEngine.SceneManagement;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.BSM.UI
{
    public class EventCompletedUIPopUpController : UIPopUpController
    {
        #region Constants

        /// <summary>
        /// Product pack used when the current event has no reward id.
        /// </summary>
        public const string DEFAULT_REWARD_PACK = "pr_event_default";

        #endregion

        public GameObject bigText;
        public WinLevelCharacterUIController characterController;

        protected bool _showBigText;

        protected override void setData (object data)
        {
            if (data != null) 
            {
                _showBigText = (bool)data;           
            }
        }

        protected override void InitControllers ()
        {
            base.InitControllers ();

            if (bigText != null) 
            {
                bigText.SetActive (_showBigText);
            }

            //Init character
            if (characterController != null)
            {
                // The character is set up for the current level id.
                characterController.setData (Singleton<LevelManagerImpl>.instance.GetCurrentLevelId());
                characterController.Init (true);
            }
        }

        public void Continue()
        {            
            GameEventData currentGameEvent = Singleton<BlackboardImpl>.instance.transientData.events.currentEvent;
            PlayerEventData playerCurrentEvent = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent(currentGameEvent.id);

            // With no player record for the event, the pop-up stays open and nothing is granted.
            if (playerCurrentEvent != null)
            {
                Singleton<BlackboardImpl>.instance.transientData.events.completedRecipeId = currentGameEvent.recipeId;

                Close(false);

                //Give pack to user
                string rewardPackId = Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.rewardId;
                if (string.IsNullOrEmpty(rewardPackId))
                {
                    rewardPackId = DEFAULT_REWARD_PACK;
                }

                ProductData rewardPackData = Singleton<DataManagerImpl>.instance.GetProductData(rewardPackId);
                RecipeData currentRecipeData = Singleton<RecipeManagerImpl>.instance.GetRecipeData(currentGameEvent.recipeId);
                // Without recipe data no reward is applied or shown, yet the event is still
                // completed below.
                if (currentRecipeData != null)
                {
                    ProductContentData productContentData = new ProductContentData();
                    productContentData.amount = 1;
                    productContentData.productId = currentRecipeData.productId;
                    productContentData.id = currentRecipeData.productId;
                    // The recipe product is added to a copy of the pack, so the shared pack data
                    // keeps only its own entries.
                    rewardPackData = (ProductData)rewardPackData.Clone();
                    rewardPackData.productContent.Add(productContentData);
                    Singleton<StoreManagerImpl>.instance.ApplyItem(rewardPackData, false);

                    MetaRewardResultData reward = new MetaRewardResultData();
                    reward.product = rewardPackData;
                    // The id reported is the pack id, which is the default pack when the event
                    // gives none.
                    reward.rewardId = rewardPackId;
                    Singleton<PopUpManagerImpl>.instance.ShowPopUp(
                        (int)PopUpType.RewardCollectSimple,
                        reward
                    );
                    
                    Singleton<AnalyticsManagerImpl>.instance.TrackRewardCollected(reward, "EventCompleted");
                }

                // Runs whether or not a reward was granted above.
                Singleton<PlayerManagerImpl>.instance.CompleteCurrentPlayerEvent(playerCurrentEvent.eventId, currentGameEvent.recipeId, true);
            }
        }
    }
}
