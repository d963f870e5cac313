/*
 * Abstract MonoBehaviour base for tile features, each supplying its own Init.
 */
using UnityEngine;

namespace TelleFen
{
    public abstract class TileFeatureController : MonoBehaviour
    {
        public abstract void Init();
    }
}
