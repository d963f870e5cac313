// This code was created automatically by the GameDB tool.

using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    public class VideoRewardContinue : RowBase
    {
        private GameDB m_gameDB;

        public VideoRewardContinue(string key, GameDB gameDB) :
            base(key)
        {
            m_gameDB = gameDB;
        }

        public string rewardKeyVal
        {
            // A null stored value converts to null, which rewardVal takes as no reward.
            get { return (string)Convert.ChangeType(GetValue(VideoRewardContinueSchema.Fieldreward), typeof(string)); }
        }

        public ProductContinue rewardVal
        {
            // Resolves the key through the ProductContinue table's GetByKey on every read. A
            // non-null key must name a loaded row there.
            get { return rewardKeyVal != null ? m_gameDB.ProductContinueTable.GetByKey(rewardKeyVal) : null; }
        }
    }
}
