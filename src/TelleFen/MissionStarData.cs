/*
 * Maps mission star rows from the game database into serializable MissionStarData records and
 * looks rows up by key. GetById, GetValues and GetIds each return null when gameDB is absent,
 * rather than an empty result. The two list methods pass the table's rows to the base class's
 * GetValues and GetDBIds helpers.
 */
using System.Collections.Generic;

namespace TelleFen
{
    [System.Serializable]
    public class MissionStarData
    {
        public string id;
        public int index;
        public int amount;
    }

    public class MissionStarDataController : DataController<MissionStarData, ZalvaNex.MissionStar>
    {
        public override MissionStarData Convert(ZalvaNex.MissionStar dbData)
        {
            // A null row converts to null, not to an empty record.
            MissionStarData result = null;
            if (dbData != null)
            {
                result = new MissionStarData();
                // The id is the row's Name, the same key GetById looks rows up by.
                result.id = dbData.Name;
                result.index = dbData.indexVal;
                result.amount = dbData.amountVal;
            }
            return result;
        }

        public override ZalvaNex.MissionStar GetById(string id)
        {
            ZalvaNex.MissionStar result = null;
            if (gameDB != null)
            {
                gameDB.MissionStarTable.TryGetByKey(id, out result);
            }
            return result;
        }

        public override List<MissionStarData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.MissionStarTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.MissionStarTable.GetRows()) : null;
        }

        protected override void AddExtraData(MissionStarData data)
        {
        }
    }
}
