/*
 * A mission level record, holding its id, index and the recipe it unlocks, plus the controller
 * that builds these records from MissionLevel rows. GetById, GetValues and GetIds read the
 * MissionLevelTable, and each returns null when no gameDB is set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    [System.Serializable]
    public class MissionLevelData
    {
        public string id;
        public int index;
        public string unlockedRecipeId;
    }

    public class MissionLevelDataController : DataController<MissionLevelData, ZalvaNex.MissionLevel>
    {
        public override MissionLevelData Convert(ZalvaNex.MissionLevel dbData)
        {
            MissionLevelData result = null;
            // A null row gives a null record.
            if (dbData != null)
            {
                result = new MissionLevelData();
                result.id = dbData.Name;
                result.index = dbData.indexVal;
                // The unlocked recipe stays a key string; it is not resolved through the BSM
                // DataManager the way level recipes are.
                result.unlockedRecipeId = dbData.recipeUnlockedKeyVal;
            }
            return result;
        }

        public override ZalvaNex.MissionLevel GetById(string id)
        {
            ZalvaNex.MissionLevel result = null;
            if (gameDB != null)
            {
                // An unknown id leaves result null, and that null is returned.
                gameDB.MissionLevelTable.TryGetByKey(id, out result);
            }
            return result;
        }

        public override List<MissionLevelData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.MissionLevelTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.MissionLevelTable.GetRows()) : null;
        }

        protected override void AddExtraData(MissionLevelData data)
        {
        }
    }
}
