/*
 * Level-complete popup that shows the result, earned stars, character and any newly reached meta
 * mission, and offers a video reward that adds stars. InitControllers and Refresh feed the
 * sub-controllers from the current score, the level's max score and the current level id. OnEnable
 * picks the star animation from ScoreManagerImpl.CurrentStars. AddStarsVideoRewardData arrives
 * through setData; when VideoRewardManagerImpl reports completion of that same reward id, the
 * stars are credited to the player and the video button is disabled. Continue marks the scene
 * change and closes, and once the popup becomes invisible, changeVisibility sends the game mode
 * back to the main menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Priravex.BSM;
using UnityEngine.UI;
using TelleFen;
using TMPro;

namespace Priravex.Common.UI
{
	public class WinLevelUIPopUpController : UIPopUpController
	{
		#region Consts
		public const string ONE_STAR_SOUND = "WinOneStar";
		public const string TWO_STARS_SOUND = "WinTwoStars";
		public const string THREE_STARS_SOUND = "WinThreeStars";

		public const string ONE_STAR_ANIM = "1star";
		public const string TWO_STARS_ANIM = "2stars";
		public const string THREE_STARS_ANIM = "3stars";

		/// <summary>
		/// Alternate triggers for the video star animation; AddStarCoroutine uses the X variant
		/// when the camera service reports an iPhone X device.
		/// </summary>
		public const string VIDEO_REWARD_STAR = "VideoStar";
		public const string VIDEO_REWARD_STAR_X = "VideoStarX";

		public const string MISSION_IN = "mission_in";
        public const string MISSION_SUCCESS = "mission_success";
		#endregion

		#region SerializableFields

		public LevelResultUIController levelResultUIController;
		public StarsUIController starsUIController;
		public WinLevelCharacterUIController characterController;
		public MissionUIController missionController;
		/// <summary>
		/// Gates PlayStarsSound; when false, no star sound plays.
		/// </summary>
		public bool playSound;

		public Button videoButton;

		public TextMeshProUGUI currentStarMissionText;


		#endregion

		#region Fields
		protected int _maxScore;
		protected AddStarsVideoRewardData _videoRewardData;

		/// <summary>
		/// Set by Continue so that the next hide seen by changeVisibility goes to the main menu.
		/// </summary>
		protected bool _isGoingToMain;
		#endregion

		#region Unity & Popup Life Cycle

		protected override void InitControllers ()
		{
			base.InitControllers ();
			// Resets the animator and re-enables the video button each time the controllers are
			// initialized, so a reward used earlier does not leave the button disabled.
			animator.SetTrigger ("reset");
			ShowVideoButton (true);

			if (levelResultUIController != null) {
				levelResultUIController.Init (true);

			}

			if (starsUIController != null) {
				// Stars are derived from the current score against the level's configured max
				// score.
				_maxScore = Singleton<LevelManagerImpl>.instance.GetCurrentLevelJson ().levelConfig.maxScore;
				starsUIController.SetData (Singleton<ScoreManagerImpl>.instance.CurrentScore, _maxScore);
				starsUIController.Init (true);
			}

			if (characterController != null) {
				characterController.setData (Singleton<LevelManagerImpl>.instance.GetCurrentLevelId ());
				characterController.Init (true);
			}
		}


		public override void Refresh ()
		{
			base.Refresh ();

			if (levelResultUIController != null) {
				levelResultUIController.Refresh ();
			}

			if (starsUIController != null) {
				_maxScore = Singleton<LevelManagerImpl>.instance.GetCurrentLevelJson ().levelConfig.maxScore;
				starsUIController.SetData (Singleton<ScoreManagerImpl>.instance.CurrentScore, _maxScore);
				starsUIController.Refresh ();
			}

			if (characterController != null) {
				characterController.setData (Singleton<LevelManagerImpl>.instance.GetCurrentLevelId ());
				characterController.Init (true);
			}

		}

		protected override void OnEnable ()
		{
			base.OnEnable ();

			SetWinLevelStars ();
			PlayShowSoundFx (true);
		}

		protected override void BindEvents ()
		{
			base.BindEvents ();
			VideoRewardManagerImpl.OnVideoRewardComplete += VideoRewardManageImpl_OnVideoRewardComplete;
		}

		protected override void UnBindEvents ()
		{
			// Removes the handler before base teardown, mirroring BindEvents; the static event
			// would otherwise keep calling this popup.
			VideoRewardManagerImpl.OnVideoRewardComplete -= VideoRewardManageImpl_OnVideoRewardComplete;
			base.UnBindEvents ();
		}


		protected override void BackButtonActions ()
		{
			base.BackButtonActions ();
			// Continue runs only when listenBackButtonActions is set; otherwise the back press
			// does only what the base class does.
			if (listenBackButtonActions) {
				Continue ();
			}
		}

		public override void Close (bool clearQueue = false)
		{
			PlayCloseSoundFx ();

			base.Close (clearQueue);
		}

		protected override void setData (object data)
		{
			// Direct cast. Null is accepted and leaves no reward id to match; any other type
			// throws InvalidCastException.
			_videoRewardData = (AddStarsVideoRewardData)data;
		}

		protected override void ShowActions ()
		{
			base.ShowActions ();
			if (missionController != null) {
				PlayerMetaMissionData playerMetaMission = null;
				List<PlayerMetaMissionData> metaMissions = Singleton<PlayerManagerImpl> .instance.GetPlayerMetaMissions (Singleton<PlayerManagerImpl> .instance.currentPlayerId);
				// Finds the first mission whose token progression has reached the first token
				// amount of its current tier. With an amount of 20, a progression of 20 qualifies
				// and stops the search.
				if (metaMissions != null && metaMissions.Count > 0) {
					foreach (PlayerMetaMissionData m in metaMissions) {
						MetaMissionData metaMissionData = Singleton<MetaMissionManagerImpl>.instance.GetMetaMissionData (m.id);
						MissionTierData missionTierData = null;
						if (metaMissionData != null) {
							foreach (MissionTierData t in metaMissionData.missionTiers) {
								// Matches the player's tier id against the mission's tier list; a
								// missing tier leaves missionTierData null and the mission is
								// skipped.
								if (t.id.Equals (m.tierId)) {
									missionTierData = t;
									break;
								}
							}
						}
						if (missionTierData != null) {
							if (m.tokenProgression >= missionTierData.missionTokens [0].amount) {
								playerMetaMission = m;
								break;
							}
						}
					}
				}
				// Only the first reached mission is considered; if it is already notified, nothing
				// is shown even when a later reached one is not.
				if (playerMetaMission != null && !playerMetaMission.isNotified) {
					// Marked notified before showing, so the mission complete panel appears once
					// per mission.
					Singleton<PlayerManagerImpl> .instance.SetCurrentPlayerMetaMissionNotified (playerMetaMission.id);
					
					missionController.SetData (playerMetaMission, false);
					missionController.Init (true);
					StartCoroutine (ShowMissionCompleteCoroutine ());
				}
				// This analytics event is sent only when a mission controller is assigned.
				Singleton<AnalyticsManagerImpl> .instance.TrackFTUEInteraction ("WinLevel" + Singleton<LevelManagerImpl> .instance.GetCurrentLevelId ());
			}
		}

		protected override void changeVisibility (bool visible)
		{
			base.changeVisibility (visible);

			// A hide without Continue leaves the scene as it is.
			if (_isGoingToMain && !visible) {
				Singleton<GameManagerImpl> .instance.CurrentGameplayGameMode.GoToMainMenu ();
			}
		}



		#endregion

		#region Methods
		public void Continue ()
		{
			// The flag is set before Close so that a hide reaching changeVisibility sees it.
			Singleton<GameManagerImpl> .instance.CurrentGameplayGameMode.SetChangingScene ();
			_isGoingToMain = true;
			Close (false);

		}

		public void ShowAddStarsVideoReward ()
		{
			Singleton<VideoRewardManagerImpl>.instance.ShowAddStarsVideoReward (_videoRewardData);

		}

		protected void SetWinLevelStars ()
		{
			// Exact float comparisons: 1 and 2 pick their own triggers, and any other value,
			// including 0 or 3, plays the three-star animation.
			float stars = Singleton<ScoreManagerImpl>.instance.CurrentStars;
			if (animator != null) {
				animator.enabled = true;
				if (stars == 1) {
					animator.SetTrigger (ONE_STAR_ANIM);

				} else if (stars == 2) {
					animator.SetTrigger (TWO_STARS_ANIM);
				} else {
					animator.SetTrigger (THREE_STARS_ANIM);
				}
			}
		}

		public void PlayStarsSound (int stars)
		{
			if (playSound) {
				// Unlike SetWinLevelStars, values outside 1 to 3 play no sound.
				if (stars == 1) {
					Singleton<SoundManagerImpl>.instance.PlaySound (ONE_STAR_SOUND);
				} else if (stars == 2) {
					Singleton<SoundManagerImpl>.instance.PlaySound (TWO_STARS_SOUND);
				} else if (stars == 3) {
					Singleton<SoundManagerImpl>.instance.PlaySound (THREE_STARS_SOUND);
				}
			}
		}

		public void ShowVideoButton (bool show)
		{
			if (videoButton != null) {
				videoButton.interactable = show;
			}
		}

		private IEnumerator ShowMissionCompleteCoroutine ()
		{
			// Waits 2 seconds before mission_in, then 0.5 seconds more before mission_success.
			yield return new WaitForSeconds (2f);
			animator.SetTrigger (MISSION_IN);
			yield return new WaitForSeconds (0.5f);
			animator.SetTrigger (MISSION_SUCCESS);
		}

		#endregion

		#region VideoCallbacks

		protected void VideoRewardManageImpl_OnVideoRewardComplete (string videoRewardId)
		{
			if (!string.IsNullOrEmpty (videoRewardId)) {
                
                // Ignores completions for other reward ids, or when no reward data was set.
                if (_videoRewardData != null && _videoRewardData.id.Equals (videoRewardId)) {

                    Singleton<PlayerManagerImpl>.instance.AddVideoRewardToPlayer (videoRewardId);
                    // The same starsToAdd credits both the star mission progression and the last
                    // completed level's stars.
                    Singleton<PlayerManagerImpl>.instance.AddCurrentPlayerStarMissionProgression (_videoRewardData.starsToAdd, false);
                    Singleton<PlayerManagerImpl>.instance.AddCurrentPlayerLastCompletedLevelStars (_videoRewardData.starsToAdd, true);


                    if (animator != null) {
                        animator.enabled = true;
                        animator.SetTrigger ("addStar");
                    }
					// Made non-interactable after the reward is granted; InitControllers turns it
					// back on.
					ShowVideoButton (false);
				}  
			}
		
		}


		private IEnumerator AddStarCoroutine ()
		{
			if (Contexts.sharedInstance.game.cameraService.instance.IsIphoneXDevice ()) {
				animator.SetTrigger (VIDEO_REWARD_STAR_X);
			} else {
				animator.SetTrigger (VIDEO_REWARD_STAR);
			}


			PlayerStarMissionData playerMissionStar =Singleton<PlayerManagerImpl> .instance.GetPlayerCurrentStarMission (Singleton<PlayerManagerImpl> .instance.currentPlayerId);
			PlayerStarMissionData lastPlayerMissionStar =Singleton<PlayerManagerImpl> .instance.GetPlayerLastStarMissionComplete(Singleton<PlayerManagerImpl> .instance.currentPlayerId);
			if (playerMissionStar != null && currentStarMissionText != null) {

				int actualMissionProgression = playerMissionStar.progression;
				// Star count before this level's stars and the video bonus: with progression 10, 3
				// current stars and 1 added, it shows 6, then 7 after 1.75 seconds.
				float startWithoutCollected = actualMissionProgression - Singleton <ScoreManagerImpl>.instance.CurrentStars  - _videoRewardData.starsToAdd;
				// When negative, counts from the last completed star mission instead: progression
				// 2, 3 stars and 1 added gives -2, so with a last mission progression of 15 it
				// shows 12, then 13.
				if (startWithoutCollected < 0) {
					float lastStartWithoutCollected = lastPlayerMissionStar.progression - Singleton <ScoreManagerImpl>.instance.CurrentStars;
					currentStarMissionText.text = lastStartWithoutCollected.ToString ();
					yield return new WaitForSeconds (1.75f);

					currentStarMissionText.text = (lastStartWithoutCollected + _videoRewardData.starsToAdd).ToString ();
				} else {
					currentStarMissionText.text = startWithoutCollected.ToString ();
					yield return new WaitForSeconds (1.75f);

					currentStarMissionText.text = (startWithoutCollected + _videoRewardData.starsToAdd).ToString () ;
				}
			}
		}



		#endregion
	}
}
