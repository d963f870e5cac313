/*
 * Story popup that, once shown, gives the player a fixed first meta mission. It can also open the
 * level info popup for the player's current level while advancing the story.
 */
using UnityEngine;

using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class StoryUnlockMissionsPopUpController : StoryUIPopUpController
	{
		#region Consts
		public const string FIRST_MISSION_ID = "Collect_Red_20";
		public const string FIRST_MISSION_TIER_ID = "Red20";

		#endregion
		public StoryUnlockMissionsPopUpController() : base()
		{
		}


		public override void Show ()
		{
			// base.Show runs the analytics, the step action and the show sequence before the
			// mission is added.
			base.Show ();
			ActivateMission ();

		}

		#region Unity & Popup Life Cycle

		protected override void ShowActions ()
		{

			PlayShowSoundFx (false);
			base.ShowActions ();
		}


		protected void ActivateMission ()
		{
			Singleton<PlayerManagerImpl> .instance.AddPlayerMetaMission (FIRST_MISSION_ID, 
				Singleton<PlayerManagerImpl> .instance.currentPlayerId, FIRST_MISSION_TIER_ID, -1, true);
		}
		#endregion


		#region Methods

		public void OpenLevelInfo() {
			// The level info popup is started by coroutine first, then NextStep shows the next
			// step or closes the story once the steps run out.
			StartCoroutine (OpenLevelCoroutine (Singleton<PlayerManagerImpl> .instance.GetCurrentPlayerCurrentLevelId ()));
			NextStep ();
		}

		#endregion


	}
}
