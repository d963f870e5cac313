using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Counts the levels completed for level missions and achievements.
    /// </summary>
    public class MissionLevelProgressionController : MissionLevelAddedProgressionController
    {
        public string missionTypeId = MissionCategorySchema.KeyLevels;

        protected override void HandleOnLevelAdded(int levels, string levelId, float score)
        {
            AddProgressionOfType(missionTypeId, levels);
        }
    }
}
