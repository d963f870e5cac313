/*
 * Game-context component holding a lose-condition id, an int amount, and a board id.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class LoseConditionCreateComponent : IComponent
    {
        public string loseConditionId;
        public int amount;
        public string boardId;
    }
}
