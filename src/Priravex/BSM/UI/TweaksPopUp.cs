/*
 * Defines the serializable shape of the debug player values: level position, power-up, booster,
 * coin and infinite-time amounts, and completed sagas.
 */
using System;
using System.Collections.Generic;
using Priravex.Common.UI;

namespace Priravex.BSM
{
	/// <summary>
	/// Debug pop-up holding the values UpdaterManagerImpl.TweakPlayer rebuilds the player from.
	/// </summary>
	public class TweaksPopUp : UIPopUpController
	{
		[Serializable]
		public class TweakPlayerData
		{
			public int currentLevelIndex;
			public string currentLevelId;
			public int explosivePuAmount;
			public int horizontalPuAmount;
			public int verticalPuAmount;
			public int movesBooAmount;
			public int explosiveBooAmount;
			public int butterflyBooAmount;
			public int coinsAmount;
			public int infiniteSecondsAmount;
			/// <summary>
			/// Lists of saga ids; they stay null unless set, since they have no initializer.
			/// </summary>
			public List<string> sagasCompleted;
			public List<string> eventSagasCompleted;
		}

		protected override void setData(object data)
		{
		}
	}
}
