/*
 * Bounces a tile view along a direction for a set time. StartReboundEffect records the view, start
 * position, amplitude, direction and duration. Update then offsets the view by a curve value times
 * the amplitude until the time runs out, and StopReboundEffect returns the view to local zero.
 */
using UnityEngine;

namespace TelleFen
{
	public class TileReboundEffectController : MonoBehaviour, IReboundEffectController
	{
		public AnimationCurve matchReboundCurve;
		public AnimationCurve reboundCurve;

		protected Vector3 reboundDirection;

		protected IViewController tileViewController;
		protected Transform view;
		protected Vector3 initialPosition;

		protected float currentReboundTime;
		protected float reboundTime = 2f;
		protected float reboundAmplitude = 1f;

		protected bool isRebounding;
		protected bool canStop;

		public void StartReboundEffect(Transform mainView, IViewController viewController, float amplitude, Vector3 direction, float time)
		{
			view = mainView;
			tileViewController = viewController;
			initialPosition = view.localPosition;

			reboundAmplitude = amplitude;
			reboundDirection = direction;
			reboundTime = time;

			currentReboundTime = 0f;
			isRebounding = true;
			canStop = true;
		}

		public void StopReboundEffect()
		{
			if (view != null)
			{
				isRebounding = false;
				canStop = false;

				// The view is reset to local zero, not to the recorded initialPosition.
				view.localPosition = Vector3.zero;
			}
		}

		private void Update()
		{
			// A time of zero or less sends Update to the canStop branch, which stops the effect at
			// once.
			if (isRebounding && reboundTime > 0f)
			{
				currentReboundTime += Time.deltaTime;

				float percent = currentReboundTime / reboundTime;
				if (percent < 1f)
				{
					// An unmatched tile samples reboundCurve across its full key range by scaling
					// percent by the last key's time, while a matched tile samples
					// matchReboundCurve at percent directly; for example, a last key at 0.5 and
					// percent 0.4 samples at 0.2.
					float lastTime = reboundCurve.keys[reboundCurve.keys.Length - 1].time;
					float delta = (tileViewController != null && tileViewController.Entity != null && ((GameEntity)tileViewController.Entity).hasMatched ? matchReboundCurve.Evaluate(percent) : reboundCurve.Evaluate(lastTime * percent)) * reboundAmplitude;
					view.localPosition = initialPosition + (reboundDirection * delta);
				}
				else
				{
					StopReboundEffect();
				}
			}
			else if (canStop)
			{
				StopReboundEffect();
			}
		}
	}
}
