using System.Collections.Generic;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Continue offers after a lost level. A continue set lists the continue products in tier order;
	/// the set used is the last one whose minimum level the player has reached. Each continue bought
	/// moves to the next tier, until the level starts again.
	/// </summary>
	public class ContinueManagerImpl : Manager
	{
		public static ContinueManagerImpl Instance { get { return Singleton<ContinueManagerImpl>.instance; } }

		protected int currentTier;

		public void ResetContinues()
		{
			currentTier = 0;
		}

		public void SetCurrentTierId()
		{
			currentTier++;
		}

		/// <summary>
		/// The product of the current tier; past the last tier, the last one.
		/// </summary>
		public ProductContinueData GetCurrentContinueProductData()
		{
			TelleFen.ContinueSetData set = getContinueSet(false);
			if (set == null || set.continueProductsList == null || set.continueProductsList.Count == 0)
			{
				return null;
			}
			int tier = currentTier < set.continueProductsList.Count ? currentTier : set.continueProductsList.Count - 1;
			return Singleton<DataManagerImpl>.instance.GetProductData(set.continueProductsList[tier]) as ProductContinueData;
		}

		/// <summary>
		/// The product that restarts an event level.
		/// </summary>
		public ProductContinueData GetProductRestartEventData()
		{
			TelleFen.ContinueSetData set = getContinueSet(true);
			return set != null && set.continueProductsList != null && set.continueProductsList.Count > 0 ?
				Singleton<DataManagerImpl>.instance.GetProductData(set.continueProductsList[0]) as ProductContinueData : null;
		}

		protected TelleFen.ContinueSetData getContinueSet(bool isEventContinue)
		{
			List<TelleFen.ContinueSetData> sets = Singleton<DataManagerImpl>.instance.GetContinueSetsData();
			if (sets == null)
			{
				return null;
			}

			int playerLevel = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelIndex();
			TelleFen.ContinueSetData found = null;
			int foundLevel = int.MinValue;
			foreach (TelleFen.ContinueSetData set in sets)
			{
				if (set == null || set.isEventContinue != isEventContinue)
				{
					continue;
				}
				int minLevel;
				if (!int.TryParse(Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelName(set.minLevel), out minLevel))
				{
					minLevel = 0;
				}
				if (minLevel <= playerLevel && minLevel >= foundLevel)
				{
					found = set;
					foundLevel = minLevel;
				}
			}
			return found;
		}
	}
}
