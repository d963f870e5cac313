/*
 * Plays a tile's idle animation on a timer. Init stores the animator and view and schedules the
 * first idle when an animator is given. Each play activates the animator, fires the trigger if the
 * view is active, and either schedules the next idle when repeatIdles is set or stops the cycle.
 */
using UnityEngine;
using System.Collections;

namespace TelleFen
{
	public class TileIdleAnimationController : MonoBehaviour, IIdleAnimationController
	{
		public string idleAnimationTriggerName = "idle";

		public bool repeatIdles;
		public bool useRandomIdleTimming = true;
		public Vector2 firstIdleTime = new Vector2(0.0f, 1.0f);
		public Vector2 timeBetweenIdles = new Vector2(5.0f, 10.0f);

		protected UnityAnimatorController _animatorController;
		protected Transform _mainView;

		protected bool canPlayAnimation;
		/// <summary>
		/// Holds the most recently computed wait before the next idle.
		/// </summary>
		protected float _timeToNextIdle = 1.0f;

		#region AnimationControll

		public void Init(UnityAnimatorController animatorController, Transform mainView)
		{
			_animatorController = animatorController;
			_mainView = mainView;

			if (_animatorController != null)
			{
				canPlayAnimation = true;
				updateIdleAnimationTime(firstIdleTime);
			}
		}

		public void PlayIdleAnimation()
		{
			if (!string.IsNullOrEmpty(idleAnimationTriggerName))
			{
				// This relies on Init having supplied a non-null animator and view; when the view
				// is inactive, the trigger is skipped but the next idle is still scheduled.
				_animatorController.Activate(true);

				if (_mainView.gameObject.activeSelf)
				{
					_animatorController.SetTrigger(idleAnimationTriggerName);
				}

				if (repeatIdles)
				{
					updateIdleAnimationTime(timeBetweenIdles);
				}
				else
				{
					canPlayAnimation = false;
				}
			}
		}

		protected void updateIdleAnimationTime(Vector2 timeVector)
		{
			// The components are swapped when y exceeds x, so x ends up holding the larger value;
			// with random timing off, the wait is that value, e.g. (5, 10) gives 10 seconds.
			if (timeVector.y > timeVector.x)
			{
				timeVector.Set(timeVector.y, timeVector.x);
			}

			_timeToNextIdle = useRandomIdleTimming ? Random.Range(timeVector.x, timeVector.y) : timeVector.x;

			StartCoroutine(playIdleAniamtionCoroutine(_timeToNextIdle));
		}

		protected IEnumerator playIdleAniamtionCoroutine(float waitTime)
		{
			// The flag is checked before the wait, not after it, so a coroutine already waiting
			// still plays once more if the flag is cleared in the meantime.
			if (canPlayAnimation)
			{
				yield return new WaitForSeconds(waitTime);
				PlayIdleAnimation();
			}
		}

		#endregion
	}
}
