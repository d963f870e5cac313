/*
 * Starts a rebound effect on a view from an amplitude, direction and time, and can stop it.
 */
using UnityEngine;

namespace TelleFen {
    public interface IReboundEffectController
    {
        void StartReboundEffect(Transform mainView, IViewController viewController, float amplitude, Vector3 direction, float time);
        void StopReboundEffect();
    }
}
