/*
 * Shows a mission reward earned by watching a video. SetData stores the reward and two flags, and
 * Refresh shows the points and lets CheckState toggle the collected overlay. PlayVideo asks
 * VideoRewardManagerImpl to play the video. When OnVideoRewardComplete fires with this reward's
 * id, the points are granted, the watch time is recorded, OnMissionVideoRewardShowed is raised and
 * the card switches to its collected look. A checker event feeds the remaining wait into
 * waitingCounter.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using Priravex.BSM;
using TelleFen;
using TMPro;
using ZalvaNex;

namespace Priravex.Common.UI
{
	public class MissionVideoRewardUIController : UIController 
	{
		protected const string MISSION_POINTS_FORMAT = "+{0}";
		protected const string OUT_TRIGGER = "out";

		public static Action<int, Transform> OnMissionVideoRewardShowed;

		protected MissionVideoRewardData _data;

		public TextMeshProUGUI missionPointText;

		public Animator animator;

		public GameObject collectedContent;
		public TimerUIController waitingCounter;

		public Button claimButton;

		/// <summary>
		/// Both flags must be true for the collected overlay to stay hidden.
		/// </summary>
		protected bool _canShowVideo;
		protected bool _videoEnable;

		protected PlayerStateData playerState;

		#region BaseEvents
		protected override void BindEvents ()
		{
			base.BindEvents ();

			VideoRewardManagerImpl.OnVideoRewardComplete += OnVideoRewardComplete;
			PlayerMissionVideoRewardChecker.OnPlayerVideoMissionChanged += PlayerMissionVideoRewardChecker_OnPlayerVideoMissionChanged;
		}
		
		protected override void UnBindEvents ()
		{
			VideoRewardManagerImpl.OnVideoRewardComplete -= OnVideoRewardComplete;
			PlayerMissionVideoRewardChecker.OnPlayerVideoMissionChanged -= PlayerMissionVideoRewardChecker_OnPlayerVideoMissionChanged;

			base.UnBindEvents ();
		}
		#endregion

		#region BaseController
		protected override void InitControllers ()
		{
			base.InitControllers ();
			
			if(claimButton != null)
			{
				claimButton.interactable = true;
			}
			
			if(waitingCounter != null)
			{
				waitingCounter.SetData(0);
				waitingCounter.Init(true);
			}
			
			Refresh();
		}
		#endregion

		#region LoadControllers
		#endregion

		#region Refresh
		public override void Refresh ()
		{
			base.Refresh ();

			if(_data != null)
			{
				if(missionPointText != null)
				{
					missionPointText.text = string.Format(MISSION_POINTS_FORMAT, _data.missionPoints);
				}

				playerState = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState();

				CheckState();

				if(waitingCounter != null)
				{
					waitingCounter.Refresh();
				}
			}
		}
		#endregion
		
		/// <summary>
		/// A null reward is ignored completely, and the previous flags are kept as well.
		/// </summary>
		public void SetData(MissionVideoRewardData data, bool videoEnable, bool canshow)
		{
			if(data != null)
			{
				_data = data;
				_canShowVideo = canshow;
				_videoEnable = videoEnable;
			}
		}

		public void PlayVideo()
		{
			if(_data != null && !MissionUIPopUpController.ChangingMissionPopUp)
			{
                Singleton<VideoRewardManagerImpl>.instance.ShowMissionVideoReward(_data);
            }
        }
		
		protected void CheckState()
		{
			if(_data != null)
			{
				if(collectedContent != null)
				{
					// The overlay shows when videos are disabled or when this video can no longer
					// be shown.
					if(!_canShowVideo || !_videoEnable)
					{
						collectedContent.SetActive(true);
					}
					else
					{
						collectedContent.SetActive(false);
					}
				}
			}
		}

		protected IEnumerator RefreshCoroutine (float refreshRateInSeconds)
		{
			yield return new WaitForSeconds(refreshRateInSeconds);
			
			CheckState();
		}

		/// <summary>
		/// Only positive remaining times update the counter; zero or negative times leave it as it
		/// was.
		/// </summary>
		void PlayerMissionVideoRewardChecker_OnPlayerVideoMissionChanged (PlayerData playerData, TimeSpan time)
		{
			if(time.TotalSeconds > 0)
			{
				waitingCounter.SetData(time.TotalSeconds);
				waitingCounter.Refresh();
			}
		}

		/// <summary>
		/// The completion event is static and fires for any video reward, so the id check limits
		/// the grant to this card's reward.
		/// </summary>
		void OnVideoRewardComplete (string videoRewardId)
		{
			if(videoRewardId.Equals(_data.id))
			{
				if(claimButton != null)
				{
					claimButton.interactable = false;
				}

				Singleton<PlayerManagerImpl>.instance.AddCurrentPlayerMissionsPoints(_data.missionPoints);
				Singleton<PlayerManagerImpl>.instance.SetShowVideoRewardMissionTime(true);

				if(OnMissionVideoRewardShowed != null)
				{
					OnMissionVideoRewardShowed(_data.missionPoints, transform);
				}

				// Clearing the flag makes CheckState show the overlay until SetData supplies new
				// flags.
				_canShowVideo = false;

				CheckState();
			}
		}
	}
}
