/*
 * Groups the game mode systems. Entitas runs them in the order they are added, so change-turn
 * commands created by the start and next-turn systems are handled later in the same pass.
 */
using Entitas;

namespace TelleFen
{
    public class GameModeFeature : Feature
    {
        public GameModeFeature(Contexts contexts, string name) : base (name)
        {
            Add(new GameModeStartSystem(contexts));
            Add(new GameModePauseSystem(contexts));
            Add(new GameModeStopSystem(contexts));
            Add(new GameModeNextTurnSystem(contexts));
            Add(new GameModeChangeTurnSystem(contexts));
        }
    }
}
