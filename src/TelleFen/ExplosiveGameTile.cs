/*
 * Staggers an explosive tile's looping animation by board row. The animator is switched off at
 * Start and switched back on after animationStartDelay times the row.
 */
using System.Collections;
using UnityEngine;

namespace TelleFen
{
    public class ExplosiveGameTile : GameTile
    {
        public float animationStartDelay = 0.3f;


        public override void Start()
        {
            base.Start();
            var animator = GetComponent<Animator>();
            animator.enabled = false;
            StartCoroutine(startLoopAnimation());
        }

        /// <summary>
        /// With the default delay of 0.3 and row 4, the animator restarts after 1.2 seconds. If
        /// there is no entity, the animator stays disabled.
        /// </summary>
        protected IEnumerator startLoopAnimation()
        {
            if (_entity != null)
            {
                float row = _entity.boardPosition.value.y;
                yield return new WaitForSeconds(animationStartDelay * row);

                var animator = GetComponent<Animator>();
                animator.enabled = true;
            }

            yield return null;
        }
    }
}
