/*
 * Turn service backed by DataManager for turn data. Starting a turn just creates a TurnStart
 * command, and the constructor ignores its contexts.
 */
using Priravex.BSM;

namespace TelleFen
{
    public class UnityTurnService : ITurnService
    {
        public UnityTurnService(Contexts contexts)
        {
        }
        
        public TurnData GetTurnData(string id)
        {
            return DataManager.instance.GetTurnData(id);
        }

        public void StartTurn(GameStateContext context, string turnId, int count)
        {
            context.CreateTurnStartCommand(turnId, count);
        }
    }
}
