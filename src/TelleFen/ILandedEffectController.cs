/*
 * Starts a landed effect on the given main view transform.
 */
using UnityEngine;

namespace TelleFen
{
    public interface ILandedEffectController
    {
        void StartLandedEffect(Transform mainView);
    }
}
