/*
 * Shows an event's recipe as an entry with an active or locked state. SetData must run before
 * Init, because InitControllers reads _data.id to look up the event. The active state is decided
 * from the event's start and end dates. It is then updated by the static timer events from
 * PlayerEventsChecker, which pass on only changes for this entry's event id. Tapping the entry
 * opens the event pop-up when it is active and the daily challenge otherwise.
 */
using System;
using Priravex.Common.UI;
using TMPro;
using UnityEngine;
using DateTime = System.DateTime;

namespace Priravex.BSM.UI
{
	public class EventRecipeUIController : UIController
	{
		public TextMeshProUGUI recipeName;
		public ThumbnailUIController recipeImage;
		public TimerUIController previousTimer;
		public TimerUIController activeTimer;
		public GameObject lockContent;
		public GameObject activeContent;
		/// <summary>
		/// Set by SetData. It is read by every method that shows or routes the entry.
		/// </summary>
		protected GameEventData _data;
		/// <summary>
		/// The player's record for this event. Its eventId filters the timer callbacks.
		/// </summary>
		protected PlayerEventData _playerEventData;
		/// <summary>
		/// Decides which of activeContent and lockContent is visible, and where GoToEventScreen
		/// leads.
		/// </summary>
		protected bool isActive;
		public static event Action<RecipeData, PlayerRecipeData> OnRecipeSelected;

		private bool startCounting = false;
		private float refreshTimer = 1f;
		private float currentRefreshTimer = 0;

		protected override void InitControllers ()
		{
			base.InitControllers ();
			previousTimer.Init (true);
			activeTimer.Init (true);

			// isActive is recomputed only when the manager reports this event as active. Otherwise
			// it keeps its earlier value, which is false on a fresh instance.
			var e = Singleton<RemoteEventManagerImpl>.instance.GetActiveEvent (_data.id);
			if (e != null) {
				DateTime currTime = DateTime.UtcNow;
				DateTime startTime = Convert.ToDateTime (_data.startDate);
				DateTime endTime = Convert.ToDateTime (_data.endDate);

				// Both bounds are exclusive: a current time exactly equal to the start or the end
				// gives false.
				if (currTime > startTime && currTime < endTime) {
					isActive = true;
				}
				else {
					isActive = false;
				}
			}
			showContentState ();
		}

		protected override void BindEvents ()
		{
			base.BindEvents ();
			PlayerEventsChecker.OnPlayerActiveEventTimerChange += PlayerActiveEventTimerChange;
			PlayerEventsChecker.OnPlayerPreviousEventTimerChange += PlayerPreviousEventTimerChange;
		}


		protected override void UnBindEvents ()
		{
			base.UnBindEvents ();
			PlayerEventsChecker.OnPlayerActiveEventTimerChange -= PlayerActiveEventTimerChange;
			PlayerEventsChecker.OnPlayerPreviousEventTimerChange -= PlayerPreviousEventTimerChange;
		}

		public void SetData (GameEventData data)
		{
			_data = data;
			_playerEventData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent (_data.id);
		}

		/// <summary>
		/// Toggles the two content roots as exact opposites, then fills the recipe thumbnail and
		/// name when the recipe is found. With no data nothing changes.
		/// </summary>
		protected virtual void showContentState ()
		{
			if (_data != null) {
				activeContent.SetActive (isActive);
				lockContent.SetActive (!isActive);
				RecipeData recipeData = Singleton<RecipeManagerImpl>.instance.GetRecipeData (_data.recipeId);
				if (recipeImage != null && recipeData != null) {
					recipeImage.SetData (recipeData.thumbnailConfigData.defaultThumbnail);
					recipeImage.Init (true);
				}
				if (recipeName != null && recipeData != null) {
					recipeName.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(recipeData.name);
				}
			}
		}

		public void GoToEventScreen ()
		{
			if (isActive) {
				Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowEventPopUp (_data);
			}
			else {
				Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowDailyChallenge ();
			}
		}

		/// <summary>
		/// Any active-timer tick marks the entry active, whatever the dates gave in
		/// InitControllers.
		/// </summary>
		private void SetActiveTimer (TimeSpan tineSpan)
		{
			double timerInSeconds = tineSpan.TotalSeconds;

			isActive = true;
			if (activeTimer != null) {
				activeTimer.SetData (timerInSeconds);
				activeTimer.Refresh ();
			}

			showContentState ();
		}

		/// <summary>
		/// Unlike the active timer, this only updates the countdown and does not change isActive.
		/// </summary>
		private void SetPreviousTimer (TimeSpan timeSpan)
		{
			double timerInSeconds = timeSpan.TotalSeconds;
			if (previousTimer != null) {
				previousTimer.SetData (timerInSeconds);
				previousTimer.Refresh ();
			}

			showContentState ();
		}

		private void PlayerActiveEventTimerChange (PlayerData playerData, string eventId, TimeSpan timeSpan)
		{
			// Compares the id from the event with the player's event id. Ticks for other events
			// are ignored.
			if (eventId.Equals (_playerEventData.eventId)) {
				SetActiveTimer (timeSpan);
			}
		}

		private void PlayerPreviousEventTimerChange (PlayerData playerData, string eventId, TimeSpan timeSpan)
		{
			if (eventId.Equals (_playerEventData.eventId)) {
				SetPreviousTimer (timeSpan);
			}
		}
	}
}
