using System.Collections;
using UnityEngine;

namespace Priravex.BSM
{
    public class TestWinConditionEffectController : CurveMotionEffectController
    {
        public bool testEnabled = true;
        public Vector3 testTargetPosition = Vector3.one;

        /// <summary>
        /// When testEnabled is set, the next frame clears it and starts the effect after a
        /// 0.5 s delay; setting the flag again restarts the effect.
        /// </summary>
        protected override void Update()
        {
            if (testEnabled)
            {
                testEnabled = false;
                StopAllCoroutines();
                StartCoroutine(StartDelayed(0.5f));
            }

            base.Update();
        }

        protected override Vector3 getTargetPosition()
        {
            return testTargetPosition;
        }

        protected override Vector3 getStartingPosition()
        {
                return objectToAnimate != null ? objectToAnimate.position : transform.position;
       }

        protected IEnumerator StartDelayed(float delay)
        {
            yield return new WaitForSeconds(delay);
            Init(true);
            StartEffect();
        }
    }
}
