/*
 * Shows a notice that takes no data: showing it plays the show sound with false and forces an
 * init, and both Continue and the back button close it with the close sound.
 */
using TelleFen;
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class FullLivesUIPopUpController : UIPopUpController
    {


		protected override void ShowActions()
		{
			PlayShowSoundFx(false);
			base.ShowActions();
			Init(true, false);
		}

		protected override void BackButtonActions()
		{
			base.BackButtonActions();
			Continue();
		}

		public override void Close(bool clearQueue = false) {
			PlayCloseSoundFx();
			base.Close(clearQueue);
		}

        protected override void setData(object data)
        {
        }

        public void Continue()
        {
            Close();
        }

    }
}
