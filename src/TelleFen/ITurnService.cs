/*
 * Reads TurnData by id and starts a turn in a game-state context with a count.
 */
using Entitas;

namespace TelleFen
{
    public interface ITurnService
    {
        TurnData GetTurnData(string turnId);
        void StartTurn(GameStateContext context, string turnId, int count);
    }
}
