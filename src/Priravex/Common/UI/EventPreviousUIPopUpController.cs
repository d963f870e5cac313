/*
 * Shows a popup for a previous game event: it takes a GameEventData through setData and fills in a
 * localized title, a description and a timer. While bound, it listens for previous-event timer
 * changes and passes the remaining seconds to the timer only when the event id matches the shown
 * event. Closing finishes the current game-state phase and then shows the challenge panel.
 */
using Priravex.BSM;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using TMPro;
using TelleFen;

namespace Priravex.Common.UI {
	public class EventPreviousUIPopUpController : UIPopUpController {

		public TextMeshProUGUI tittleText;
		public TextMeshProUGUI descriptionText;

		public TimerUIController enventTimer;

		protected GameEventData _data;

		protected override void BindEvents()
		{
			base.BindEvents();
			PlayerEventsChecker.OnPlayerPreviousEventTimerChange += PlayerPreviousEventTimerChange;
		}

		protected override void UnBindEvents()
		{
			base.UnBindEvents();
			PlayerEventsChecker.OnPlayerPreviousEventTimerChange -= PlayerPreviousEventTimerChange;
		}

		protected override void setData(object data)
		{
			// The cast throws if data is of another type; null leaves _data null, so
			// InitControllers fills nothing.
			_data = (GameEventData)data;
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			if (_data != null)
			{
				// The description is set only when a key exists, whereas the title is looked up
				// even when its key is empty.
				if (descriptionText != null && !String.IsNullOrEmpty(_data.textData.description))
				{
					descriptionText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_data.textData.description);
				}

				if (enventTimer != null)
				{
					enventTimer.Init();
				}

				if (tittleText != null)
				{
					tittleText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_data.textData.gameName);
				}

			}

		}

		protected override void CloseActions()
		{
			base.CloseActions();
			Contexts.sharedInstance.gameState.CreatePhaseFinishCommand(Contexts.sharedInstance.gameState.currentPhase.entity);
			Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowChallengePanel();
		}

		protected System.Collections.IEnumerator RefreshCoroutine(float refreshRateInSeconds)
		{
			yield return new WaitForSeconds(refreshRateInSeconds);
			Refresh();
		}

		void SetPreviousTimer(TimeSpan timeSpan)
		{
			// The whole span becomes seconds including the fraction; for example, 1 minute 30.5
			// seconds gives 90.5.
			double time = timeSpan.TotalSeconds;

			if (enventTimer != null)
			{
				enventTimer.SetData(time);
				enventTimer.Refresh();
			}
		}

		void PlayerPreviousEventTimerChange(PlayerData playerData, string eventId, TimeSpan timeSpan)
		{
			if (!String.IsNullOrEmpty(eventId) && _data != null && eventId.Equals(_data.id))
			{
				SetPreviousTimer(timeSpan);
			}
		}
	}

}
