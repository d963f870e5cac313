using TelleFen;
using UnityEngine;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Implementation of <see cref="UIController"/> to
	/// provide control for reward information.
	/// </summary>
	public class RewardUIController : UIController{
		
		public UnityEngine.UI.Image rewardImage;
		public TimerUIController timerText;

		protected override void InitControllers(){
			base.InitControllers();
			Refresh();
		}

		public override void Refresh(){
			base.Refresh();
		}
	}
}
