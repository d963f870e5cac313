// This code was created automatically by the GameDB tool.

using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    public class VideoRewardMission : RowBase
    {
        private GameDB m_gameDB;

        public VideoRewardMission(string key, GameDB gameDB) :
            base(key)
        {
            m_gameDB = gameDB;
        }

        public int missionPointsVal
        {
            // Reread and converted on each access. A stored long 10 gives 10, while a null value
            // throws.
            get { return (int)Convert.ChangeType(GetValue(VideoRewardMissionSchema.FieldmissionPoints), typeof(int)); }
        }
    }
}
