using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Marks the skin a hook layer lays over a tile's view.
    /// </summary>
    public class HookLayeredSkin : MonoBehaviour
    {
    }
}
