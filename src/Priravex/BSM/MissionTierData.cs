using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
    using TelleFen;
    using Editor;

    /// <summary>
    /// This class represents a mission tier, used in tier progression (bronze silver gold etc).
    /// </summary>
    [Serializable]
    public class MissionTierData
    {
        /// <summary>
        /// Compared with a player mission's tierId to find the tier being played.
        /// </summary>
        public string id;
        public string name;
        public string description;
        public int minLevel;
        public ThumbnailData thumbnail;
        /// <summary>
        /// A value of -1 means no upper level limit; otherwise the player's level index must be
        /// strictly below it.
        /// </summary>
        public int maxLevel;
        /// <summary>
        /// Only missions whose first tier has a value above zero here are picked by level for the
        /// daily quest.
        /// </summary>
        public float timeToAccomplish;
        public bool isSkippable;
        /// <summary>
        /// Regular random picks take only non-repeatable missions, and daily quest random picks
        /// take only repeatable ones.
        /// </summary>
        public bool isRepeatable;
        public float autoCompletePrice;
        public List<MissionTokensData> missionTokens;
        public MissionRewardData missionReward;
        public int missionPoints;
        
        public MissionTierData()
        {
            id = string.Empty;
        }

        public string[] getItemIds()
        {
            return EditorHelper.getMissionIds();
        }
    }

    /// <summary>
    /// This class represents a mission tokens tile info.
    /// </summary>
    [Serializable]
    public class MissionTokenInfoData
    {
        public TileType tileType;
        public TileColor tileColor;

        public MissionTokenInfoData()
        {
            // Any acts as a wildcard for the color when tiles are matched; the type still has to
            // match exactly.
            tileType = TileType.Any;
            tileColor = TileColor.Any;
        }
    }

    /// <summary>
    /// This class represents an Mission tokens data, these the actual type of mission and amount
    /// that needs to be accomplished.
    /// </summary>
    [Serializable]
    public class MissionTokensData
    {
        public string type;
        public float amount;
        public MissionTokenInfoData info;

        public MissionTokensData()
        {
            type = string.Empty;
            amount = 0f;
            // info starts null, so tile matching on a token built this way without info throws.
            info = null;
        }

        public string[] getItemIds()
        {
            return EditorHelper.getMissionIds();
        }
    }
}
