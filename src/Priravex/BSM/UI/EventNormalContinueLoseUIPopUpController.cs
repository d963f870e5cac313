/*
 * Extends the continue-or-lose popup for normal event levels: on init it points the level counter
 * at the current event, and its retry action queues a command entity before closing and showing
 * popup 80.
 */
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM.UI {
	public class EventNormalContinueLoseUIPopUpController : ContinueLoseUIPopUpController {
		public EventLevelsCounterUIController levelsCounter;

		protected override void InitControllers()
		{
			base.InitControllers();
			if (levelsCounter != null)
			{
				levelsCounter.SetData(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.id);
				levelsCounter.Init();
			}
		}

		public void CloseAndOpenRetryPopUp()
		{
			var retryPopUp = Contexts.sharedInstance.game.CreateEntity();
			retryPopUp.AddContinueLoseFinish(false);
			retryPopUp.isCommand = true;

			Close(false);
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(80, null, true, false, true);
		}
	}
}
