/*
 * Extends GameModeData with the turn ids a metagame mode uses and the id of its initialization
 * turn.
 */
using System.Collections.Generic;

namespace TelleFen
{
    [System.Serializable]
    public class MetagameGameModeData : GameModeData
    {
        public List<string> turns;
        public string initializationTurnId;
    }
}
