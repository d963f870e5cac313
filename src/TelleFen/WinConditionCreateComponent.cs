/*
 * Game-context component holding a win-condition id, an int amount, and a board id.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class WinConditionCreateComponent : IComponent
    {
        public string winConditionId;
        public int amount;
        public string boardId;
    }
}
