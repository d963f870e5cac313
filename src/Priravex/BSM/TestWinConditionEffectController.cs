using System.Collections;
using UnityEngine;

namespace Priravex.BSM
{
    public class TestWinConditionEffectController : CurveMotionEffectController
    {
        public bool testEnabled = true;
        public Vector3 testTargetPosition = Vector3.one;

        /// <summary>
        /// While testEnabled is set, every frame restarts the 0.5 s delay, so the effect only
        /// starts after the flag is cleared or a frame passes without a restart.
        /// </summary>
        protected override void Update()
        {
            if (testEnabled)
            {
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
