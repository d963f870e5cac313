/*
 * Shows the pop-up for a completed daily challenge streak and leads on to the next pop-up. setData
 * takes a bool that InitControllers uses to show or hide bigText. Continue closes this pop-up and
 * opens the reward pop-up when the player's daily challenge holds a reward result, or the
 * completed pop-up otherwise, then removes the streak reward in both cases.
 */
using Priravex.Common.UI;
using Entitas;
using TelleFen;
using UnityEngine.SceneManagement;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.BSM.UI
{
    public class DailyChallengeStreakCompletedUIPopUpController : UIPopUpController 
    {
        public GameObject bigText;

        protected bool _showBigText;

        /// <summary>
        /// data must be a boxed bool; null leaves the last value in place.
        /// </summary>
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
        }

        public void Continue()
        {            
            PlayerDailyChallenge playerDailyChallenge = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerDailyChallengeData ();
            // The reward pop-up receives rewardResult before the streak reward is removed at the
            // end of the method.
            if (playerDailyChallenge != null && playerDailyChallenge.rewardResult != null)
            {
                Close (false);
                Singleton<PopUpManagerImpl>.instance.ShowPopUp 
                (
                    (int)PopUpType.RewardCollectSimple,
                    playerDailyChallenge.rewardResult
                );
            } else
            {
                Close (false);
                // The fallback pop-up is given the current infinite level id.
                Singleton<PopUpManagerImpl>.instance.ShowPopUp(
                    (int)PopUpType.DailyChallengeCompleted,
                    Singleton<BlackboardImpl>.instance.transientData.infinite.currentLevel
                );
            }

            // Remove streak reward
            Singleton<PlayerManagerImpl>.instance.RemovePlayerDailyChallengeReward(Singleton<PlayerManagerImpl>.instance.currentPlayerId, false);
        }
    }
}
