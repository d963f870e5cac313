/*
 * Maps MatchEffect rows to MatchEffectData: the row's name becomes the effect id and its
 * minimum-match count is copied. GetById, GetValues and GetIds read the MatchEffectTable, and each
 * returns null when no gameDB is set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class MatchEffectDataController : DataController<MatchEffectData, ZalvaNex.MatchEffect>
    {
        public override MatchEffectData Convert(ZalvaNex.MatchEffect dbData)
        {
            MatchEffectData data = null;
            if (dbData != null)
            {
                data = new MatchEffectData();
                // A match effect row is keyed by the effect it plays.
                data.effectId = dbData.Name;
                // The count comes straight from the row; nothing here checks or bounds it.
                data.minimunMatches = dbData.minumunMatchesVal;
            }
            return data;
        }

        public override ZalvaNex.MatchEffect GetById(string id)
        {
            ZalvaNex.MatchEffect row = null;
            if (gameDB != null)
            {
                // Because rows are keyed by effect id, the id passed in here is an effect id.
                gameDB.MatchEffectTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<MatchEffectData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.MatchEffectTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.MatchEffectTable.GetRows()) : null;
        }

        protected override void AddExtraData(MatchEffectData data)
        {
        }
    }
}
