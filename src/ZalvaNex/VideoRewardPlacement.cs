// This code was created automatically by the GameDB tool.

using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// A placement has no fields; only its key carries meaning.
    /// </summary>
    public class VideoRewardPlacement : RowBase
    {
        private GameDB m_gameDB;

        public VideoRewardPlacement(string key, GameDB gameDB) :
            base(key)
        {
            m_gameDB = gameDB;
        }
    }
}
