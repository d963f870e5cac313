/*
 * Login prompt whose Login button closes it and opens pop-up 40. It plays its show sound before
 * the base show actions and its close sound before the base close actions.
 */
namespace Priravex.BSM.UI
{
	using UnityEngine;
	using Facebook.Unity;
	using Priravex.Common.UI;

	public class UILoginPopUpController:UIPopUpController{
		
		protected override void setData (object data)
		{
			
		}

		protected override void ShowActions ()
		{
			PlayShowSoundFx (false);

			base.ShowActions ();
		}

        protected override void CloseActions ()
        {
            PlayCloseSoundFx();

            base.CloseActions();
        }

		public void Login(){
			Close (false);

			Singleton<PopUpManagerImpl>.instance.ShowPopUp (40, null, false, false, false);
		}
	}
}
