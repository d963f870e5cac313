/*
 * Shown when a daily challenge is completed; Continue closes it and sends the current gameplay
 * mode back to the main menu.
 */
using UnityEngine;
using Priravex.BSM;
using TelleFen;
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
	public class DailyChallengeCompletedUIPopUpController : UIPopUpController 
	{
		protected override void setData (object data)
		{
		}
		
		public void Continue()
		{
			this.Close(false);
			
			// The mode is marked as changing scene before GoToMainMenu is called.
			GameManagerImpl.Instance.CurrentGameplayGameMode.SetChangingScene();

			GameManagerImpl.Instance.CurrentGameplayGameMode.GoToMainMenu();
		}
	}
}
