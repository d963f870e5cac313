using System.Collections.Generic;
using Priravex.Common;

namespace Priravex.BSM
{
    /// <summary>
    /// Base of the components that turn game events into progress on the player's active meta
    /// missions of one category, and into store achievements of that category.
    /// </summary>
    public abstract class MissionProgressionController : Controller
    {
        /// <summary>
        /// The player's active, not yet collected missions whose category is the one given.
        /// </summary>
        protected List<PlayerMetaMissionData> ActiveMissionsOfType(string categoryId)
        {
            var missions = new List<PlayerMetaMissionData>();
            var activeMissions = PlayerManagerImpl.instance.GetCurrentPlayerAllActiveMetaMissions();
            if (activeMissions != null)
            {
                foreach (var activeMission in activeMissions)
                {
                    var missionData = activeMission != null && !activeMission.isCollected ? MetaMissionManager.instance.GetMetaMissionData(activeMission.id) : null;
                    if (missionData != null && categoryId.Equals(missionData.categoryId))
                    {
                        missions.Add(activeMission);
                    }
                }
            }
            return missions;
        }

        protected void AddMissionProgression(string missionId, float amount)
        {
            PlayerManagerImpl.instance.AddCurrentPlayerMetaMissionProgression(missionId, amount, true);
        }

        protected List<AchievementsData> GetAchievementsOfType(string categoryId)
        {
            var achievements = new List<AchievementsData>();
            var allAchievements = DataManagerImpl.instance.GetAllAchievements();
            if (allAchievements != null)
            {
                foreach (var achievement in allAchievements)
                {
                    if (achievement != null && categoryId.Equals(achievement.categoryId))
                    {
                        achievements.Add(achievement);
                    }
                }
            }
            return achievements;
        }

        /// <summary>
        /// Adds the amount to every active mission of the category and the same number of steps to
        /// its incremental achievements.
        /// </summary>
        protected void AddProgressionOfType(string categoryId, float amount)
        {
            foreach (var activeMission in ActiveMissionsOfType(categoryId))
            {
                AddMissionProgression(activeMission.id, amount);
            }

            foreach (var achievement in GetAchievementsOfType(categoryId))
            {
                if (achievement.incremental)
                {
                    GooglePlayServicesManager.instance.IncrementAchievement(achievement.storeId, (int)amount);
                }
            }
        }

        /// <summary>
        /// Raises every active mission of the category to the value reached, when it is above the
        /// progress so far, and unlocks the achievements whose goal the value meets.
        /// </summary>
        protected void ReachProgressionOfType(string categoryId, float value)
        {
            foreach (var activeMission in ActiveMissionsOfType(categoryId))
            {
                if (value > activeMission.tokenProgression)
                {
                    AddMissionProgression(activeMission.id, value - activeMission.tokenProgression);
                }
            }

            foreach (var achievement in GetAchievementsOfType(categoryId))
            {
                if (achievement.tokenInfo != null && value >= achievement.tokenInfo.amount)
                {
                    GooglePlayServicesManager.instance.UnlockAchievement(achievement.storeId, 100f);
                }
            }
        }
    }

    /// <summary>
    /// A progression counted on each level the player completes (PlayerManagerImpl.OnLevelAdded).
    /// </summary>
    public abstract class MissionLevelAddedProgressionController : MissionProgressionController
    {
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

        protected abstract void HandleOnLevelAdded(int levels, string levelId, float score);
    }
}
