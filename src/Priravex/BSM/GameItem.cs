using UnityEngine;

namespace Priravex.BSM
{
    /// <summary>
    /// Marks an item object inside a place's view; the view lists them with GetGameItems.
    /// </summary>
    public class GameItem : MonoBehaviour
    {
    }
}
