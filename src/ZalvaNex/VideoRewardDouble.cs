// This code was created automatically by the GameDB tool.

using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    public class VideoRewardDouble : RowBase
    {
        private GameDB m_gameDB;

        public VideoRewardDouble(string key, GameDB gameDB) :
            base(key)
        {
            m_gameDB = gameDB;
        }

        public DubleVideoRewardRequisites requisitesVal
        {
            // Each getter in this class is a direct cast with no conversion. The stored object
            // must already have the type that the table constructor records with typeof for that
            // column.
            get { return (DubleVideoRewardRequisites)GetValue(VideoRewardDoubleSchema.Fieldrequisites); }
        }

        public Priravex.BSM.MetaRewardSystem rewardSystemVal
        {
            // Fully qualified here, and the same type the table declares for the rewardSystem
            // column.
            get { return (Priravex.BSM.MetaRewardSystem)GetValue(VideoRewardDoubleSchema.FieldrewardSystem); }
        }

        public MetaRewardType rewardTypeVal
        {
            get { return (MetaRewardType)GetValue(VideoRewardDoubleSchema.FieldrewardType); }
        }
    }
}
