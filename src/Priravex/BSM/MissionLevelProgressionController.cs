using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Counts the levels completed for level missions and achievements.
    /// </summary>
    public class MissionLevelProgressionController : MissionProgressionController
    {
        public string missionTypeId = MissionCategorySchema.KeyLevels;

        protected override void BindEvents()
        {
            base.BindEvents();
            PlayerManagerImpl.OnLevelAdded += HandleOnLevelAdded;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            PlayerManagerImpl.OnLevelAdded -= HandleOnLevelAdded;
        }

        protected void HandleOnLevelAdded(int levels, string levelId, float score)
        {
            AddProgressionOfType(missionTypeId, levels);
        }
    }
}
