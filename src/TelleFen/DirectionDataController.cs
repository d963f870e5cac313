/*
 * Turns rows of the game database's direction table into DirectionData. GetById looks up a row by
 * key, and Convert builds the data through Create. GetValues and GetIds run the base class helpers
 * over all rows. GetById, GetValues and GetIds return null when gameDB is not set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class DirectionDataController : DataController<DirectionData, ZalvaNex.Direction>
    {
        public static DirectionData Create(ZalvaNex.Direction dbData)
        {
            // A null row gives null; otherwise the row's Name becomes the id and the two direction
            // values are copied as they are.
            return dbData != null ? new DirectionData { id = dbData.Name, direction = dbData.directionVal, directionAngle = dbData.directionAngleVal } : null;
        }

        public override DirectionData Convert(ZalvaNex.Direction dbData)
        {
            DirectionData data = null;
            if (dbData != null)
            {
                data = Create(dbData);
            }
            return data;
        }

        public override ZalvaNex.Direction GetById(string id)
        {
            ZalvaNex.Direction row = null;
            if (gameDB != null)
            {
                // The found flag is ignored; row keeps whatever TryGetByKey writes to its out
                // parameter.
                gameDB.DirectionTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<DirectionData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.DirectionTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.DirectionTable.GetRows()) : null;
        }

        protected override void AddExtraData(DirectionData data)
        {
        }
    }
}
