using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Top bar player info: the coin counters of the economy widget, plus the coins flying to the
	/// soft coin counter when a reward is collected.
	/// </summary>
	public class PlayerInfoUIController : EconomyUIController
	{
		public CoinsAddedEffectController coinEffectPrefab;
		public Transform coinEffectPivot;
		public int maxCoinEffects = 10;
		public float refreshDelay = 1f;

		/// <summary>
		/// Launches one coin per coin added, up to maxCoinEffects; the counters are redrawn once
		/// the coins have landed.
		/// </summary>
		public void ShowCoinFx(int coinsToAdd)
		{
			if (coinsToAdd <= 0 || coinEffectPrefab == null)
			{
				Refresh();
				return;
			}

			Transform pivot = coinEffectPivot != null ? coinEffectPivot : transform;
			int effects = Mathf.Min(coinsToAdd, maxCoinEffects);
			for (int i = 0; i < effects; i++)
			{
				CoinsAddedEffectController effect = Instantiate(coinEffectPrefab);
				effect.transform.position = pivot.position;
				effect.gameObject.SetActive(true);
				effect.Init(true);
				effect.StartEffect();
			}

			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(DelayedRefresh(refreshDelay));
			}
		}
	}
}
