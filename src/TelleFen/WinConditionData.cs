/*
 * Serializable data for level win and lose conditions, with subclasses for conditions that carry
 * tile filters or a trigger name. Clone copies the object memberwise and then swaps in a clone of
 * the effect config, so the original and the copy no longer share it. The win effect config's own
 * clone also copies its step effect list. The extension methods downcast a base instance and
 * return null on a type mismatch.
 */
using System;
using System.Collections.Generic;

namespace TelleFen
{
    [Serializable]
    public class WinConditionData : ICloneable, IEnumeration
    {
        /// <summary>
        /// The id defaults to an empty string rather than null.
        /// </summary>
        public string id = string.Empty;
        public WinConditionType type;
        public string description;
        public string uncompletedText;
        public string uiControllerPath;
        public string uiLevelInfoControllerPath;
        public WinConditionEffectConfigData effectConfig;

        /// <summary>
        /// Keeps the subclass; the subclasses copy their own lists.
        /// </summary>
        public virtual object Clone()
        {
            WinConditionData data = (WinConditionData)MemberwiseClone();
            // effectConfig is replaced, so editing the copy's config leaves the original's config
            // untouched.
            data.effectConfig = effectConfig != null ? (WinConditionEffectConfigData)effectConfig.Clone() : null;
            return data;
        }

        public virtual string[] getItemIds()
        {
            // Base conditions return null, not an empty array.
            return null;
        }
    }

    [Serializable]
    public class WinConditionEffectConfigData : ICloneable
    {
        public string winConditionId;
        public List<string> stepEffectIds = new List<string>();
        public string completedEffectId;
        public string initializeEffectId;
        public string initializeCellEffectId;
        public bool uiUpdateOnMatch;
        public bool uiWaitForEffectToUpdate;

        public object Clone()
        {
            WinConditionEffectConfigData data = (WinConditionEffectConfigData)MemberwiseClone();
            // A new list with the same ids, so adding steps to the clone does not change the
            // original; a null list stays null.
            data.stepEffectIds = stepEffectIds != null ? new List<string>(stepEffectIds) : null;
            return data;
        }
    }

    [Serializable]
    public class MatchTilesWinConditionData : WinConditionData
    {
        public List<TileType> tileTypes = new List<TileType>();
        public List<TileColor> tileColors = new List<TileColor>();
    }

    [Serializable]
    public class ListenTriggerWinConditionData : WinConditionData
    {
        public string triggerName;
    }

    public static class WinConditionDataExtension
    {
        public static MatchTilesWinConditionData ToMatchTilesWinConditionData(this WinConditionData data)
        {
            // as gives null when the data is another condition type, so check the result before
            // use.
            return data as MatchTilesWinConditionData;
        }

        public static ListenTriggerWinConditionData ToListenTriggerWinConditionData(this WinConditionData data)
        {
            return data as ListenTriggerWinConditionData;
        }
    }

    [Serializable]
    public class LoseConditionData : ICloneable
    {
        public string id = string.Empty;
        public LoseConditionType type;
        public LoseConditionEffectConfigData effectConfig;

        public object Clone()
        {
            LoseConditionData data = (LoseConditionData)MemberwiseClone();
            data.effectConfig = effectConfig != null ? (LoseConditionEffectConfigData)effectConfig.Clone() : null;
            return data;
        }
    }

    [Serializable]
    public class LoseConditionEffectConfigData : ICloneable
    {
        public string loseConditionId;
        public string stepEffectId;
        public string completedEffectId;

        public object Clone()
        {
            // A shallow copy is enough here because every field is a string.
            return MemberwiseClone();
        }
    }
}
