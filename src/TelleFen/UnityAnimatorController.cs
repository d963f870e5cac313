/*
 * Wraps a Unity Animator found in the GameObject's hierarchy behind IAnimatorController. The
 * animator is looked up only by Activate. Until Activate has found one, SetBool, SetInt and
 * SetTrigger do nothing.
 */
using UnityEngine;

namespace TelleFen
{
    public class UnityAnimatorController : MonoBehaviour, IAnimatorController 
    {
        protected Animator animator = null;

        public void Activate(bool activate) 
        {
            if (animator == null)
            {
                // The lookup is retried on each call while no Animator has been found; after that
                // the cached one is reused.
                this.animator = GameObjectUtils.GetComponentInHierarchy<Animator>(this.gameObject,true,false);
            }

            if (animator != null)
            {
                this.animator.enabled = activate;
            }
        }
        public void SetBool(string id, bool value) 
        {
            if (animator != null)
            {
                animator.SetBool(id, value);
            }
        }

        public void SetInt(string name, int value)
        {
            if (animator != null)
            {
                animator.SetInteger(name, value);
            }
        }


        public void SetTrigger(string trigger)
        {
            if (animator != null)
            {
                animator.SetTrigger(trigger);
            }
        }
    }
}
