/*
 * Static definition of a turn: its ordered phase ids, its loop flag and a default next turn id.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class TurnData : IEnumeration 
    {
        public string id;
        public List<string> phasesIds;
        public bool loop = false;
        public string defaultNextTurnId;

        public string[] getItemIds()
        {
            return null;
        }
    }
}
