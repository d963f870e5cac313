/*
 * Pop-up that shows progress on the current player's star mission and offers a video that adds
 * stars. LoadData reads the player's mission progress, resolves the mission definition unless
 * setData already supplied one, and loads one add-star video reward. Refresh then draws the
 * progress text, the fill bar and the video button from these. When the video completes for that
 * reward, the pop-up closes and the player is credited.
 */
using Priravex.BSM;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using TelleFen;

namespace Priravex.Common.UI {
    public class StarMissionInProgressUIPopUpController : UIPopUpController {

        public const string PROGRESSION_TEXT_FORMAT = "{0} / {1}";

        protected MissionStarData _data;
        protected PlayerStarMissionData _playerMissionData;
        public TextMeshProUGUI progressionText;
        public Image fillBar;
        public GameObject addStarButton;
        protected AddStarsVideoRewardData _videoRewardData;

        protected override void BindEvents()
        {
            base.BindEvents();
            VideoRewardManagerImpl.OnVideoRewardComplete += VideoRewardManagerImpl_OnVideoRewardComplete;
        }

        protected override void UnBindEvents()
        {
            VideoRewardManagerImpl.OnVideoRewardComplete -= VideoRewardManagerImpl_OnVideoRewardComplete;
            base.UnBindEvents();
        }

        protected override void ShowActions () {
            PlayShowSoundFx (false);
            base.ShowActions ();
        }

		protected override void LoadData(){
			base.LoadData ();

			_playerMissionData = PlayerManagerImpl.instance.GetPlayerCurrentStarMission (PlayerManagerImpl.instance.currentPlayerId);
			// A mission passed in through setData takes precedence; the lookup by missionId
			// happens only when nothing was passed in.
			if(_playerMissionData != null && _data == null) {
				_data = MissionManagerImpl.instance.GetStarMissionData (_playerMissionData.missionId);
			}
			_videoRewardData = VideoRewardManagerImpl.instance.GetAddStarVideoRewardData(3);
        }

		protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

		public override void Refresh(){
			base.Refresh ();
			// The text and the bar stay untouched when either mission object is missing.
			if(_playerMissionData != null && _data != null) {

				if(progressionText != null){
					progressionText.text = string.Format(PROGRESSION_TEXT_FORMAT, _playerMissionData.progression, _data.amount);
				}

				if(fillBar != null){
					// Progress is progression over amount, clamped to 0..1. For example, 7 of 5
					// gives 1.4 and is drawn as 1, and an amount of 0 with positive progression
					// gives infinity, which is also clamped to 1.
					float progress = ((float)_playerMissionData.progression) / ((float)_data.amount);
					if(progress > 1f){
						progress = 1f;
					}
					if(progress < 0f){
						progress = 0f;
					}
					fillBar.fillAmount = progress;
				}
			}

			if(addStarButton != null){
				// The button shows only when a video reward was loaded and the manager says it can
				// be shown now.
				addStarButton.SetActive(_videoRewardData != null && VideoRewardManagerImpl.instance.CanShowVideoReward(_videoRewardData));
			}
		}

		public override void Close (bool clearQueue = false)
		{
			PlayCloseSoundFx ();

			base.Close (clearQueue);
		}

		protected override void setData (object data)
		{
			if(data != null && data is MissionStarData){
				_data = (MissionStarData)data;
			}
		}

        public void ShowAddStarVideo()
        {
            if (_videoRewardData != null)
            {
                VideoRewardManagerImpl.instance.ShowAddStarsVideoReward(_videoRewardData);
            }
        }

        protected void VideoRewardManagerImpl_OnVideoRewardComplete(string videoRewardId)
        {
            // Events for other reward ids are ignored; on a match the video is recorded on the
            // player and its starsToAdd is added to the mission progress.
            if (!string.IsNullOrEmpty(videoRewardId) && _videoRewardData != null && _videoRewardData.id.Equals(videoRewardId))
            {
                Close(false);
                PlayerManagerImpl.instance.AddVideoRewardToPlayer(videoRewardId);
                PlayerManagerImpl.instance.AddCurrentPlayerStarMissionProgression(_videoRewardData.starsToAdd, true);
                PopUpManagerImpl.instance.ShowPopUp(54);
            }
        }
    }
}
