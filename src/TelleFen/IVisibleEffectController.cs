/*
 * Starts the visible effect on the given main view transform.
 */
using UnityEngine;

namespace TelleFen
{
    public interface IVisibleEffectController
    {
        void StartVisibleEffect(Transform mainView);
    }
}
