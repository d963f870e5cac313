/*
 * Shows the current player's lives: a normal or infinite-lives icon, a counter of regular plus
 * extra lives, a refill button and a timer. Data comes from PlayerManager in LoadData and
 * afterwards from PlayerLivesChecker events. Both events feed one handler that stores the Clone()
 * of the player state, passes the timer value on and refreshes. AddLives opens a refill pop-up,
 * choosing the video-reward version when a video can be shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class LivesUIController : UIController
    {
        protected PlayerStateData _data;

        public Image livesImage;
        public Image infiniteLivesImage;
        public CounterUIController livesCounter;
        public TimerUIController timerUIController;
        public Button addLivesButton;

        protected override void BindEvents()
        {
            base.BindEvents();
            PlayerLivesChecker.OnPlayerLivesTimerChanged += HandleOnPlayerLivesTimerChanged;
            // The regular and infinite lives timers share one handler, so the timer shows the
            // value from whichever event fired last.
            PlayerLivesChecker.OnPlayerInfiniteLivesTimerChanged += HandleOnPlayerLivesTimerChanged;
        }

        protected override void UnBindEvents()
        {
            PlayerLivesChecker.OnPlayerLivesTimerChanged -= HandleOnPlayerLivesTimerChanged;
            PlayerLivesChecker.OnPlayerInfiniteLivesTimerChanged -= HandleOnPlayerLivesTimerChanged;
            base.UnBindEvents();
        }

        protected override void LoadData()
        {
            base.LoadData();
            _data = PlayerManager.instance.GetCurrentPlayerState();
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            if (timerUIController != null)
            {
                timerUIController.Init(true);
            }
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            if (_data != null)
            {
                if (livesImage != null)
                    livesImage.gameObject.SetActive(!_data.hasInfiniteLives);

                if (infiniteLivesImage != null)
                    infiniteLivesImage.gameObject.SetActive(_data.hasInfiniteLives);

                if (livesCounter != null)
                {
                    // The counter sums regular and extra lives, e.g. 3 lives and 2 extra show 5.
                    livesCounter.SetData(UICounterType.Text, (_data.lives + _data.extraLives).ToString(), false);
                    livesCounter.Refresh();
                }

                if (addLivesButton != null)
                {
                    // Refilling is offered only without infinite lives and below the maximum, e.g.
                    // 4 of 5 shows the button and 5 of 5 hides it.
                    addLivesButton.gameObject.SetActive(!_data.hasInfiniteLives && _data.lives < _data.maxLives);
                }
                if (timerUIController != null)
                {
                    timerUIController.Refresh();
                }
            }
            
        }

        public void SetData(PlayerStateData data)
        {
            _data = data;
        }
		
        public void AddLives()
        {
            var reward = VideoRewardManager.instance.GetFillLivesVideoRewardData();

            // With a showable video reward, the offer-and-video pop-up carries that reward;
            // otherwise the plain fill pop-up gets a null reward.
            if (VideoRewardManager.instance.CanShowVideoReward(reward))
                PopUpManager.instance.ShowPopUp((int)PopUpType.OfferAndVideoRewardFill, 
                    new FillLivesUIPopUpController.FillLivesUIPopUpData(reward, false, PopUpType.LevelInfoOfferAndVideo), false, false, true);
            else
                PopUpManager.instance.ShowPopUp((int)PopUpType.LevelInfoFill, 
                    new FillLivesUIPopUpController.FillLivesUIPopUpData(null, false, PopUpType.LevelInfo), false, false, true);
        }

        protected void HandleOnPlayerLivesTimerChanged(PlayerData playerData, double currentTime)
        {
            // The stored state is the result of Clone() on the event's player state, not that
            // state object itself.
            SetData((PlayerStateData)playerData.state.Clone());
            if (timerUIController != null)
            {
                timerUIController.SetData(currentTime);
            }
            Refresh();
        }
    }
}
