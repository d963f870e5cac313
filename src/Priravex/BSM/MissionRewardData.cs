/*
 * Serializable reward bundle holding an id and product id, both empty strings by default.
 */
using System;

namespace Priravex.BSM
{
    using Editor;

    /// <summary>
    /// This class represents a mission reward bundle.
    /// </summary>
    [Serializable]
    public class MissionRewardData
    {
        public string id;
        public string productId;

        public MissionRewardData()
        {
            id = string.Empty;
            productId = string.Empty;
        }

        /// <summary>
        /// Returns the editor's mission id list whatever this instance holds.
        /// </summary>
        public string[] getItemIds()
        {
            return EditorHelper.getMissionIds();
        }
    }
}
