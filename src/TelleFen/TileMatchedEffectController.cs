/*
 * Shows a tile's matched effect after a delay. SetMatchedEffectData must supply the parent view
 * before the first StartMatchEffect, which instantiates the prefab under that view once and reuses
 * it after that.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace TelleFen
{
	public class TileMatchedEffectController : MonoBehaviour, IMatchedEffectController
	{
		public GameObject matchedEffect;

		public float effectDuration = 0.3f;
		public string matchedEffectSoundId = "BubbleMatchEffect";

		protected Transform view;
		protected GameObject matchedEffectInstance;

		#region GamePlay
		public void SetMatchedEffectData(Transform mainView)
		{
			view = mainView;
		}

		/// <summary>
		/// Overlapping calls run separate coroutines on the same instance, so an earlier one can
		/// hide the effect while a later one is still within its duration.
		/// </summary>
		public void StartMatchEffect(float delay)
		{
			StartCoroutine(showMatchedEffect(delay));
		}

		protected IEnumerator showMatchedEffect(float delay)
		{
			yield return new WaitForSeconds(delay);

			// The first call instantiates the effect. Every call then toggles that instance
			// on for effectDuration and plays the sound.
			if (matchedEffectInstance == null)
			{
				if (matchedEffect != null)
				{
					matchedEffectInstance = GameObject.Instantiate(matchedEffect, view);
				}
			}
			if (matchedEffectInstance != null)
			{
				matchedEffectInstance.SetActive(true);

				Contexts.sharedInstance.game.soundService.instance.PlaySound(matchedEffectSoundId);

				yield return new WaitForSeconds(effectDuration);

				matchedEffectInstance.SetActive(false);
			}
		}
		#endregion
	}
}
