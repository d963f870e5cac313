using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Marks the stage object of a view; the view finds it with GetGameStage.
    /// </summary>
    public class GameStage : MonoBehaviour
    {
    }
}
