/*
 * Grows a newly populated tile view from zero scale to its original scale along a curve.
 * SetPopulatingEffectData records the view and its scale and shrinks it to zero.
 * StartPopulatingEffect lets Update run the timed animation, and once the run ends the object
 * destroys itself on the following frame.
 */
using UnityEngine;

namespace TelleFen
{
	public class TilePopulatingEffectController : MonoBehaviour, IPopulatingEffectController
	{
		public float anticipation = 2f;
		public float maxVisibleDistance = 1f;

		public float populatingTime;
		public AnimationCurve populatingEffectCurve;
		public AnimationCurve populatingEffectZOffsetCurve;

		protected float currentPopulatingTime;
		protected bool playPopulatingEffect;
		protected bool canBeDestroyed;

		protected Vector3 initialScale;
		protected float boardPositionY;

		protected Transform view;

		public void SetPopulatingEffectData(Transform mainView, Vector2 boardPosition)
		{
			view = mainView;
			boardPositionY = boardPosition.y;

			initialScale = view.localScale;
			canBeDestroyed = false;

			view.localScale = Vector3.zero;
		}

		public void StartPopulatingEffect()
		{
			playPopulatingEffect = true;
			canBeDestroyed = true;
		}

		private void Update()
		{
			// With populatingTime at zero or below, the started effect goes straight to the
			// destroy branch and the view's zero scale is not restored.
			if (playPopulatingEffect && populatingTime > 0f)
			{
				float position = view.position.y;
				float anticipationPos = -anticipation;
				// The view is visible only at or below world Y of maxVisibleDistance minus
				// anticipation, which is -1 with the defaults.
				bool visible = position <= anticipationPos + maxVisibleDistance;

				if (currentPopulatingTime < populatingTime)
				{
					view.position += Vector3.up * 0.00001f;

					float percent = currentPopulatingTime / populatingTime;
					float scaleVelocity = populatingEffectCurve.Evaluate(percent);
					float effectZOffset = populatingEffectZOffsetCurve.Evaluate(percent);

					view.transform.localScale = initialScale * scaleVelocity;

					// The Z-offset curve drives local Y only for tiles whose board Y position is 2
					// or more.
					if (boardPositionY >= 2f)
					{
						view.localPosition = Vector3.zero + (Vector3.up * effectZOffset);
					}

					currentPopulatingTime += Time.deltaTime;
				}
				else
				{
					// At the end, position and scale are restored and the flag cleared, so the
					// next Update takes the destroy branch.
					view.localPosition = Vector3.zero;
					view.localScale = initialScale;

					currentPopulatingTime = 0f;
					playPopulatingEffect = false;
				}

				view.gameObject.SetActive(visible);
			}
			else if (canBeDestroyed)
			{
				Destroy(this.gameObject);
			}
		}
	}
}
