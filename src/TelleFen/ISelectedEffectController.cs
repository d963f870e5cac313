/*
 * Sets the main view for the selected effect, starts it after a delay, and hides it.
 */
using UnityEngine;

namespace TelleFen
{
    public interface ISelectedEffectController
    {
        void SetSelectedEffectData(Transform mainView);
        void StartSelectedEffect(float delay);
        void HideSelectedEffect();
    }
}
