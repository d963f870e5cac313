/*
 * Spawns and activates a copy of the landed-effect prefab under the given view each time the
 * effect starts.
 */
using UnityEngine;

namespace TelleFen
{
	public class TileLandedEffectController : MonoBehaviour, ILandedEffectController
	{
		public GameObject landedEffect;

		protected Transform view;

		public void StartLandedEffect(Transform mainView)
		{
			view = mainView;

			if (landedEffect != null)
			{
				GameObject effect = GameObject.Instantiate(landedEffect, view);
				effect.SetActive(true);
			}
		}
	}
}
