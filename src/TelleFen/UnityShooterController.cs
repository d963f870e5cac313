/*
 * Unity-side shooter controller whose tile add, change and remove calls do nothing, and whose
 * ChangeColors fires the changeAll trigger on an attached Animator.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public class UnityShooterController : MonoBehaviour, IShooterController
    {
        public Entity IEntity { get; set; }

        public void AddTile()
        {
        }

        public void ChangeTile()
        {
        }
        
        public void RemoveTile()
        {
        }

        public void ChangeColors()
        {
            // Animation screen change (change colors).
            var unityAnimator = GetComponent<Animator>();
            if (unityAnimator != null)
            {
                // The Animator is enabled before triggering so that a disabled one still plays the
                // change. With no Animator on the object, nothing happens.
                unityAnimator.enabled = true;
                unityAnimator.SetTrigger("changeAll");
            }
        }

    }
}
