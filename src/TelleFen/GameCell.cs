using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A board cell's object in the grid; keeps its entity once looked up.
    /// </summary>
    public class GameCell : MonoBehaviour
    {
        public GameEntity entity;
    }
}
