/*
 * Builds the challenges list by filling the content transform with cloned templates. Show clears
 * earlier clones first, then adds entries in a fixed order: the daily challenge or its locked
 * notice, one entry per active remote event, the three-stars entry or its empty variant, and one
 * entry per coming event. Each clone is activated, given its data with SetData and then
 * initialised with Init(false). Because every clone is appended as the last child, the order of
 * the calls in Show is the order of the entries under content.
 */
using System.Collections.Generic;
using Priravex.Common.UI;
using TMPro;
using UnityEngine;

namespace Priravex.BSM.UI
{
	public class ChallengesListScreenUIController : UIScreenController
	{
		public ChallengeUIController challengeTemplate;
		public GameObject challengeLockedObject;
		public TextMeshProUGUI challengeLockedText;
		public EventActiveUIController eventTemplate;
		public EventIsCommingUIController eventIsCommingTemplate;
		public EventThreeStarsEmptyUIController eventThreeStarsEmpty;
		public EventStarsUIController eventStarsTemplate;
		public Transform content;

		/// <summary>
		/// Clears before it adds, so that showing the screen again rebuilds the list instead of
		/// stacking a second copy of every entry.
		/// </summary>
		public override void Show ()
		{
			base.Show ();
			CleanContent ();
			InstantiateChallenges ();
			InstantiateActiveEvents();
			InstantiateStarEvent();
			InstantiateNextEvents ();
		}

		/// <summary>
		/// Without a template nothing happens, and the locked notice is left as it was. A player
		/// with no daily challenge config id gets the locked notice instead of an entry.
		/// </summary>
		protected void InstantiateChallenges ()
		{
			if (challengeTemplate != null) {
				PlayerData player = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData ();
				// An entry is made only when the player, their daily challenge data and a
				// non-empty config id are all present. Any missing link falls to the locked
				// branch.
				if (player != null && player.dailyChallenge != null && !string.IsNullOrEmpty (player.dailyChallenge.currentDailyChallengeConfigId)) {
					challengeLockedObject.SetActive (false);
					DailyChallengeConfigData config = Singleton<DailyChallengeManagerImpl>.instance.GetDailyChallengeConfigDataById (player.dailyChallenge.currentDailyChallengeConfigId);
					ChallengeUIController challenge = Instantiate<ChallengeUIController> (challengeTemplate, content);
					challenge.gameObject.SetActive (true);
					challenge.SetData (config);
					challenge.Init (false);
				} else {
					challengeLockedObject.SetActive (true);
					challengeLockedText.text = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey ("LABELTEXT_UNLOCK_AT", new string[]{ "20" });
				}
			}
		}

		/// <summary>
		/// Adds nothing unless remote events are enabled and a template is set. A null or empty
		/// list also adds nothing.
		/// </summary>
		protected void InstantiateActiveEvents ()
		{
			if (Singleton<RemoteEventManagerImpl>.instance.IsEventsEnable () && eventTemplate != null) {
				List<GameEventData> activeEvents = Singleton<RemoteEventManagerImpl>.instance.GetActiveEvents ();
				if (activeEvents != null && activeEvents.Count > 0 ) {
					foreach (GameEventData activeEvent in activeEvents) {
						EventActiveUIController eventUIController = Instantiate<EventActiveUIController> (eventTemplate, content);
						eventUIController.gameObject.SetActive (true);
						eventUIController.SetData (activeEvent);
						eventUIController.Init (false);
					}
				}
			}
		}

		/// <summary>
		/// Each coming event gets its own entry, which receives only the event id and not the whole
		/// config.
		/// </summary>
		protected void InstantiateNextEvents ()
		{
			List<RemoteEventsConfigData.RemoteEventConfigData> comingEvents = Singleton<RemoteEventManagerImpl>.instance.GetCommingEvent ();
			if (comingEvents != null && comingEvents.Count > 0 ) {
				foreach (RemoteEventsConfigData.RemoteEventConfigData comingEvent in comingEvents) {
					EventIsCommingUIController eventUiController = Instantiate<EventIsCommingUIController> (eventIsCommingTemplate, content);
					eventUiController.gameObject.SetActive (true);
					eventUiController.SetData (comingEvent.id);
					eventUiController.Init (false);
				}
			}
		}
		
		/// <summary>
		/// A star event counts as running only when one is returned and its start timestamp is not
		/// -1. Otherwise the empty variant is shown, if that template is set.
		/// </summary>
		protected void InstantiateStarEvent ()
		{
			if (eventStarsTemplate != null && Singleton<ThreeStarsEventManagerImpl>.instance.IsEventsEnable ()) {
				PlayerThreeStarsEventData threeStarsEventData = Singleton<ThreeStarsEventManagerImpl>.instance.GetActiveThreesStarsEvent ();
				if (threeStarsEventData != null && threeStarsEventData.startTimeStamp != -1) {
					EventStarsUIController eventStars = Instantiate<EventStarsUIController> (eventStarsTemplate, content);
					eventStars.gameObject.SetActive (true);
					eventStars.SetData (threeStarsEventData);
					eventStars.Init (false);
				} else if (eventThreeStarsEmpty != null) {
					EventThreeStarsEmptyUIController eventStars = Instantiate<EventThreeStarsEmptyUIController> (eventThreeStarsEmpty, content);
					eventStars.gameObject.SetActive (true);
					eventStars.Init (false);
				}
			}
		}
		
		/// <summary>
		/// Keeps child 0 and removes every later child. For example, with 4 children the loop runs
		/// for i = 4, 3 and 2 and removes child 1 three times. DestroyImmediate is needed here
		/// because it detaches the child at once, so the next GetChild(1) returns the following
		/// object; a deferred Destroy would return the same one again.
		/// </summary>
		protected void CleanContent ()
		{
			if (content != null && content.childCount > 1) {
				for (int i = content.childCount; i > 1; i--) {
					DestroyImmediate (content.GetChild (1).gameObject);
				}
			}
		}
	}
}
