using System;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Shows the extra star granted by a video and flies it to the star mission chest; OnStarsArrived
	/// tells the chest to count it.
	/// </summary>
	public class AddExtraStarUIPopUpController : AddStarsUIPopUpController
	{
		public static new event Action OnStarsArrived;

		protected override void notifyStarsArrived()
		{
			if (OnStarsArrived != null)
			{
				OnStarsArrived();
			}
		}
	}
}
