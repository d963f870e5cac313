/*
 * Stores a main view for the match effect and starts that effect with a delay.
 */
using UnityEngine;

namespace TelleFen
{
    public interface IMatchedEffectController
    {
        void SetMatchedEffectData(Transform mainView);
        void StartMatchEffect(float delay);
    }
}
