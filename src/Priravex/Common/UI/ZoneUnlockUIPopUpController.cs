/*
 * Message popup for a zone unlock that plays show and close sounds. On Continue or the back
 * button, it reports the place change as finished to the meta game context before closing.
 */
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class ZoneUnlockUIPopUpController : MessageUIPopUpController
	{
		#region Unity & Popup Life Cycle

		protected override void ShowActions ()
		{

			PlayShowSoundFx (false);
			base.ShowActions ();
		}

		protected override void BackButtonActions ()
		{
			// Skips the base back handling, so back behaves exactly like Continue.
			Continue ();
		}

		public override void Close (bool clearQueue = false)
		{
			PlayCloseSoundFx ();

			base.Close (clearQueue);
		}
		#endregion

		#region Methods
		public void Continue ()
		{
			Contexts.sharedInstance.metaGame.ChangePlaceFinished ();
			Close (false);

		}
		#endregion


	}
}
