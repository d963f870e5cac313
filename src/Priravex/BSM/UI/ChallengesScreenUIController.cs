/*
 * Switches between three sub-screens (challenge list, daily challenge, three stars) and an event
 * pop-up. It records the current one in activeScreen. Each Show method sets activeScreen first,
 * then calls HideActiveScreen, and only then initialises and shows its target. HideActiveScreen
 * reads the new value, so it hides the target and the list before the target is shown again.
 * Static play events from the list entries are subscribed in BindEvents and removed in
 * UnBindEvents. They route into these methods, so tapping an entry changes the sub-screen.
 */
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM.UI
{
	public class ChallengesScreenUIController : UIScreenController
	{
		public DailyChallengeScreenUIController dailyChallengeScreenController;
		public ChallengesListScreenUIController challengesListScreenController;
		public ThreeStarsScreenUIController threeStarsScreenUiController;
		/// <summary>
		/// Holds the sub-screen last chosen. Refresh and HideActiveScreen both branch on it.
		/// </summary>
		protected ChallengeScreen activeScreen;

		/// <summary>
		/// Stores the last value passed to SetActive. Only true triggers any work.
		/// </summary>
		protected bool _isActive;


		public override void Show ()
		{
			base.Show ();
			SetActive (true);
		}

		/// <summary>
		/// Passing false only stores the flag. It hides nothing.
		/// </summary>
		public void SetActive (bool active)
		{
			_isActive = active;
			if (_isActive) {
				ShowChallengeListScreen ();
			} 
		}


		#region implemented abstract members of UIController

		protected override void InitControllers ()
		{
			base.InitControllers ();
			ShowChallengeListScreen ();
		}

		protected override void BindEvents ()
		{
			base.BindEvents ();
			ChallengeUIController.OnChallengePlay += ChallengeUiControllerOnOnChallengePlay;
			EventActiveUIController.OnEventPlay += EventActiveUiControllerOnOnEventPlay;
			EventStarsUIController.OnStartEventPlay += EventStarsUiControllerOnStartEventPlay;
		}

		protected override void UnBindEvents ()
		{
			base.UnBindEvents ();
			ChallengeUIController.OnChallengePlay -= ChallengeUiControllerOnOnChallengePlay;
			EventActiveUIController.OnEventPlay -= EventActiveUiControllerOnOnEventPlay;
			EventStarsUIController.OnStartEventPlay -= EventStarsUiControllerOnStartEventPlay;
		}

		/// <summary>
		/// Refreshes only the sub-screen recorded as active. For Event no case matches, so only the
		/// base refresh runs.
		/// </summary>
		public override void Refresh ()
		{
			base.Refresh ();
			switch (activeScreen) {
			case ChallengeScreen.ChallengeList:
				if (challengesListScreenController != null) {
					challengesListScreenController.Refresh ();
				}
				break;
			case ChallengeScreen.DailyChallenge:
				if (dailyChallengeScreenController != null) {
					dailyChallengeScreenController.Refresh ();
				}
				break;
			case ChallengeScreen.ThreeStars:
				if (threeStarsScreenUiController != null) {
					threeStarsScreenUiController.Refresh ();
				}
				break;
			}
		}

		#endregion

		#region Class behaviour

		/// <summary>
		/// Does nothing when the controller is not assigned, and activeScreen then keeps its old
		/// value.
		/// </summary>
		public void ShowChallengeScreen ()
		{
			if (dailyChallengeScreenController != null) {
				activeScreen = ChallengeScreen.DailyChallenge;
				HideActiveScreen ();
				dailyChallengeScreenController.Init (true);
				dailyChallengeScreenController.Show ();
			}
		}

		public void ShowChallengeListScreen ()
		{
			if (challengesListScreenController != null) {
				activeScreen = ChallengeScreen.ChallengeList;
				HideActiveScreen ();
				challengesListScreenController.Init (true);
				challengesListScreenController.Show ();
			}
		}

		public void ShowThreeStarsScreen ()
		{
			if (threeStarsScreenUiController != null) {
				activeScreen = ChallengeScreen.ThreeStars;
				HideActiveScreen ();
				threeStarsScreenUiController.Init (true);
				threeStarsScreenUiController.Show ();
			}
		}

		/// <summary>
		/// Sets activeScreen to Event before hiding. Because HideActiveScreen has no Event case, no
		/// sub-screen is hidden here. The pop-up is opened with the event data as its payload.
		/// </summary>
		public void OpenEventPopUp (GameEventData eventData)
		{
			activeScreen = ChallengeScreen.Event;
			HideActiveScreen ();
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (77, eventData, false, false, true);
		}


		/// <summary>
		/// Called after activeScreen is updated, so each case covers the screen about to be shown.
		/// ChallengeList hides all three, DailyChallenge hides itself and the list, and ThreeStars
		/// hides itself and the list.
		/// </summary>
		protected void HideActiveScreen ()
		{
			switch (activeScreen) {
			case ChallengeScreen.ChallengeList:
				if (challengesListScreenController != null) {
					challengesListScreenController.Hide ();
				}
				if (threeStarsScreenUiController != null) {
					threeStarsScreenUiController.Hide ();
				}
				if (dailyChallengeScreenController != null) {
					dailyChallengeScreenController.Hide ();
				}
				break;
			case ChallengeScreen.DailyChallenge:
				if (dailyChallengeScreenController != null) {
					dailyChallengeScreenController.Hide ();
				}
				if (challengesListScreenController != null) {
					challengesListScreenController.Hide ();
				}
				break;
			case ChallengeScreen.ThreeStars:
				if (threeStarsScreenUiController != null) {
					threeStarsScreenUiController.Hide ();
				}
				if (challengesListScreenController != null) {
					challengesListScreenController.Hide ();
				}
				break;
			}
		}

		/// <summary>
		/// Takes the same path as a tap on an active event entry, opening the event pop-up for the
		/// given data.
		/// </summary>
		public void OpenDirectEvent (GameEventData eventData)
		{
			EventActiveUiControllerOnOnEventPlay (eventData);
		}

		public void OpenDirectStartEvent ()
		{
			ShowThreeStarsScreen ();
		}

		#endregion

		#region event callbacks

		private void ChallengeUiControllerOnOnChallengePlay ()
		{
			ShowChallengeScreen ();
		}

		private void EventActiveUiControllerOnOnEventPlay (GameEventData eventData)
		{
			OpenEventPopUp (eventData);
		}

		/// <summary>
		/// The event data argument is not used. Any star event play opens the three-stars screen.
		/// </summary>
		private void EventStarsUiControllerOnStartEventPlay (PlayerThreeStarsEventData obj)
		{
			ShowThreeStarsScreen ();
		}

		#endregion
	}
}
