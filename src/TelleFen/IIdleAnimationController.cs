/*
 * Takes an animator controller and main view in Init, and plays the idle animation.
 */
using UnityEngine;

namespace TelleFen
{
    public interface IIdleAnimationController
    {
        void Init(UnityAnimatorController animatorController, Transform mainView);
        void PlayIdleAnimation();
    }
}
