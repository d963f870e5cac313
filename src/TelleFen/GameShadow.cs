using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A tile's shadow object, hidden while the tile is hidden.
    /// </summary>
    public class GameShadow : MonoBehaviour
    {
        public void SetShadowHidden(bool hidden)
        {
            gameObject.SetActive(!hidden);
        }
    }
}
