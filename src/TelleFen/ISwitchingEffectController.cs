/*
 * Takes a view, amplitude, time, target tile id and delay, then starts the switch effect and
 * switches the tile.
 */
using UnityEngine;

namespace TelleFen
{
    public interface ISwitchingEffectController
    {
        void SetSwitchEffectData(Transform mainView, IViewController viewController, float amplitude, float time, string tileId, float delay);
        void StartSwitchEffect();
        void SwitchTile();
    }
}
