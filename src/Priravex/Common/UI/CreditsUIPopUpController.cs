/*
 * A credits pop-up that plays a sound when shown and closed, runs Init(true) after showing, and
 * closes when the back button is pressed.
 */
using UnityEngine;
using Priravex.BSM;
using TelleFen;

namespace Priravex.Common.UI
{
	public class CreditsUIPopUpController : UIPopUpController 
	{
		protected override void ShowActions ()
		{
			PlayShowSoundFx(false);
			base.ShowActions();
			
			this.Init(true);
		}
		
		protected override void BackButtonActions ()
		{
			base.BackButtonActions ();
			
			// The back button closes without clearing the queue, through the override that plays
			// the close sound.
			this.Close(false);
		}
		
		public override void Close (bool clearQueue = false)
		{
			this.PlayCloseSoundFx();
			
			base.Close(clearQueue);
		}

		protected override void setData (object data)
		{
		}

	}
}
