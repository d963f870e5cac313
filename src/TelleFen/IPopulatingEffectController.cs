/*
 * Stores a view and board position for the populating effect, and starts that effect.
 */
using UnityEngine;

namespace TelleFen
{
    public interface IPopulatingEffectController
    {
        void SetPopulatingEffectData(Transform mainView, Vector2 boardPosition);
        void StartPopulatingEffect();
    }
}
