/*
 * Shows a selection effect after a delay. The prefab is instantiated once under this component's
 * own transform, then shown with an optional sound for effectDuration. HideSelectedEffect can hide
 * it sooner.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace TelleFen
{
	public class TileSelectedEffectController : MonoBehaviour, ISelectedEffectController
	{
		public GameObject selectedEffect;
		public string selectedEffectSoundId;

		public float effectDuration = 0.3f;

		protected Transform view;
		protected GameObject selectedEffectInstance;

		#region GamePlay
		public void SetSelectedEffectData(Transform mainView)
		{
			view = mainView;
		}

		public void StartSelectedEffect(float delay)
		{
			StartCoroutine(showSelectedEffect(delay));
		}

		/// <summary>
		/// Hiding early does not stop a running coroutine, which still deactivates the instance
		/// when its duration ends.
		/// </summary>
		public void HideSelectedEffect()
		{
			if (selectedEffectInstance != null)
			{
				selectedEffectInstance.SetActive(false);
			}
		}

		protected IEnumerator showSelectedEffect(float delay)
		{
			yield return new WaitForSeconds(delay);

			// The first call creates the instance; every call plays the sound and hides it
			// after the duration.
			if (selectedEffectInstance == null)
			{
				if (selectedEffect != null)
				{
					// The instance is parented to this component's transform rather than to the
					// stored view.
					selectedEffectInstance = GameObject.Instantiate(selectedEffect, transform);
				}
			}
			if (selectedEffectInstance != null)
			{
				selectedEffectInstance.SetActive(true);

				if (!string.IsNullOrEmpty(selectedEffectSoundId))
				{
					Contexts.sharedInstance.game.soundService.instance.PlaySound(selectedEffectSoundId);
				}

				yield return new WaitForSeconds(effectDuration);

				selectedEffectInstance.SetActive(false);
			}
		}
		#endregion
	}
}
