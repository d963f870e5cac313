/*
 * On each completed level, reads the current level's JSON config and checks every active
 * win-condition mission against its win conditions. Matching missions gain the number of levels
 * the event reports. A level with no config or no win-condition list adds nothing. Unlike
 * AddProgressionOfType, this path sends no achievement increments.
 */
using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Counts completed levels for win condition missions: a mission whose tier names a token type counts only levels having a win condition of that id.
    /// </summary>
    public class MissionWinConditionProgressionController : MissionLevelAddedProgressionController
    {
        public string missionTypeId = MissionCategorySchema.KeyWinCondition;

        protected override void HandleOnLevelAdded(int levels, string levelId, float score)
        {
            var level = BSF.LevelManagerImpl.instance.GetCurrentLevelJson();
            if (level == null || level.levelConfig == null || level.levelConfig.winConditions == null)
            {
                return;
            }

            foreach (var activeMission in ActiveMissionsOfType(missionTypeId))
            {
                if (matchesWinCondition(activeMission, level.levelConfig.winConditions))
                {
                    // Progress is the event's level count; the score is not used here.
                    AddMissionProgression(activeMission.id, levels);
                }
            }
        }

        protected bool matchesWinCondition(PlayerMetaMissionData activeMission, List<BSF.LevelWinConditionData> winConditions)
        {
            var missionData = MetaMissionManager.instance.GetMetaMissionData(activeMission.id, activeMission.tierId);
            // Only the first tier of the data looked up with the player's tier id is read, and
            // only its first token.
            var tokens = missionData != null && missionData.missionTiers != null && missionData.missionTiers.Count > 0 ? missionData.missionTiers[0].missionTokens : null;
            // Missing data, no tokens or a blank type accept any level. A type naming a condition
            // id absent from the level's list gives false.
            if (tokens == null || tokens.Count == 0 || string.IsNullOrEmpty(tokens[0].type))
            {
                return true;
            }

            foreach (var winCondition in winConditions)
            {
                if (winCondition != null && tokens[0].type.Equals(winCondition.id))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
