// This code was created automatically by the GameDB tool.

using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    public class VideoRewardFillLives : RowBase
    {
        private GameDB m_gameDB;

        public VideoRewardFillLives(string key, GameDB gameDB) :
            base(key)
        {
            m_gameDB = gameDB;
        }

        public int livesAmountVal
        {
            // Converted on each read. A stored long 3 or string "3" gives 3, while a null value
            // throws.
            get { return (int)Convert.ChangeType(GetValue(VideoRewardFillLivesSchema.FieldlivesAmount), typeof(int)); }
        }

        public FillLivesVideoRewardRequisites requisitesVal
        {
            // A direct cast, so the stored object must already be a
            // FillLivesVideoRewardRequisites.
            get { return (FillLivesVideoRewardRequisites)GetValue(VideoRewardFillLivesSchema.Fieldrequisites); }
        }
    }
}
