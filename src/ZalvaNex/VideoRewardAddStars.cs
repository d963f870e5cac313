// This code was created automatically by the GameDB tool.

using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    public class VideoRewardAddStars : RowBase
    {
        private GameDB m_gameDB;

        public VideoRewardAddStars(string key, GameDB gameDB) :
            base(key)
        {
            m_gameDB = gameDB;
        }

        public AddStarsVideoRewardRequisites requisitesVal
        {
            // A plain cast, not a conversion: the stored object must already be an
            // AddStarsVideoRewardRequisites, the type this column is declared with in the table.
            get { return (AddStarsVideoRewardRequisites)GetValue(VideoRewardAddStarsSchema.Fieldrequisites); }
        }

        public int starsAmountVal
        {
            // Converted on every read. A stored double 2.5 becomes 2, because ChangeType to int
            // rounds halves to the nearest even number.
            get { return (int)Convert.ChangeType(GetValue(VideoRewardAddStarsSchema.FieldstarsAmount), typeof(int)); }
        }
    }
}
