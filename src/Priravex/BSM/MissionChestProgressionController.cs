/*
 * Advances chest missions and unlocks chest achievements in response to UI chest events. Each
 * chest opening adds 1 to every active chest mission and unlocks the open-chest achievements. A
 * completed big chest at index 3 unlocks the gold chest achievements. Handlers are attached in
 * BindEvents and must be detached in UnBindEvents.
 */
using BSF = TelleFen;
using Priravex.Common;
using GameDBLibrary;
using MetaMissions = GameDBLibrary.MetaMissions;
using UnityEngine;
using ZalvaNexLogic;
using ZalvaNex;

namespace Priravex.BSM
{
    using Priravex.Common.UI;

    public class MissionChestProgressionController : MissionProgressionController
    {
        /// <summary>
        /// Category key for active chest missions and open-chest achievements.
        /// </summary>
        public string missionTypeId = MissionCategorySchema.KeyChest;
        /// <summary>
        /// Category key for the achievements tied to the index 3 big chest.
        /// </summary>
        public string missionGoldChestTypeId = MissionCategorySchema.KeyGoldChest;

        protected override void BindEvents()
        {
            base.BindEvents();
            // These subscriptions are static events, so the matching removals in UnBindEvents keep
            // a destroyed controller from still receiving them.
            StarMissionUIController.OnChestOpen += StarMissionUIController_OnChestOpen;
            MissionBigChestUIController.OnBigChestCompleted += OnBigChestCompleted;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            StarMissionUIController.OnChestOpen -= StarMissionUIController_OnChestOpen;
            MissionBigChestUIController.OnBigChestCompleted -= OnBigChestCompleted;
        }

        protected void StarMissionUIController_OnChestOpen()
        {
            var activeMissions = ActiveMissionsOfType(missionTypeId);
            if (activeMissions != null && activeMissions.Count > 0)
            {
                foreach (var activeMission in activeMissions)
                {
                    // Each opening counts as one unit for every active chest mission.
                    AddMissionProgression(activeMission.id, 1f);
                }
            }
            
            // Handle open chest Achievements
            var openChestAchievements = GetAchievementsOfType(missionTypeId);
            if (openChestAchievements != null && openChestAchievements.Count > 0)
            {
                foreach (var openChestAchievement in openChestAchievements)
                {
                    GooglePlayServicesManager.instance.UnlockAchievement(openChestAchievement.storeId, 100f);
                }
            }
            
        }

        private void OnBigChestCompleted(MetaRewardResultData obj , int index)
        {
            // Only the big chest at index 3 triggers the gold chest achievements; other indices do
            // nothing here.
            if (index == 3)
            {
                // Unlock achievements
                var chestAchievements = GetAchievementsOfType(missionGoldChestTypeId);
                if (chestAchievements != null && chestAchievements.Count > 0)
                {
                    foreach (var chestAchievement in chestAchievements)
                    {
                        GooglePlayServicesManager.instance.UnlockAchievement(chestAchievement.storeId, 100f);
                    }
                }
            }
        }
    }
}
