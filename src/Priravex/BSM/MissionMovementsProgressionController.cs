using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Counts the moves used in each completed level for movement and turn missions.
    /// </summary>
    public class MissionMovementsProgressionController : MissionLevelAddedProgressionController
    {
        public string missionTypeId = MissionCategorySchema.KeyMovements;
        public string turnsTypeId = MissionCategorySchema.KeyTurns;

        /// <summary>
        /// The moves are read from the stats of the level just played.
        /// </summary>
        protected override void HandleOnLevelAdded(int levels, string levelId, float score)
        {
            var gameState = Contexts.sharedInstance.gameState;
            int usedMoves = gameState.hasStats ? gameState.stats.usedMoves : 0;
            if (usedMoves > 0)
            {
                AddProgressionOfType(missionTypeId, usedMoves);
                AddProgressionOfType(turnsTypeId, usedMoves);
            }
        }
    }
}
