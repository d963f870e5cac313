/*
 * Plain holder for the mission settings that MetaMissionManager reads: limits, unlock level,
 * enable flag and reroll prices.
 */
using ZalvaNexLogic;
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// This class represents the mission configuration data.
    /// </summary>
    public class MissionConfigData : IEnumeration
    {
        /// <summary>
        /// Target size of a player's mission list.
        /// </summary>
        public int maxActiveMissions;
        public int maxMissionSkip;
        public float skipCooldown;
        public float newMissionCooldown;
        public int fillMissionAmount;
        public bool autoFillSkiped;
        /// <summary>
        /// MetaMissionManager creates missions only at exactly this level index.
        /// </summary>
        public int minLevelUnlock; 
        public bool missionsEnabled;
        public List<int> rerollPrice;

        public string[] getItemIds()
        {
            return null;
        }
    }
}
