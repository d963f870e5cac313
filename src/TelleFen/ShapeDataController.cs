/*
 * Converts shape rows from the game database into ShapeData holding the id and the row's offsets,
 * and looks shape rows up by key. The static Create does the conversion and needs no controller
 * instance; Convert only wraps it. Every accessor returns null when gameDB is absent.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class ShapeDataController : DataController<ShapeData, ZalvaNex.Shape>
    {
        public static ShapeData Create(ZalvaNex.Shape dbData)
        {
            // A null row gives null rather than an empty shape.
            return dbData != null ? new ShapeData { id = dbData.Name, offsets = dbData.offsetsVal } : null;
        }

        public override ShapeData Convert(ZalvaNex.Shape dbData)
        {
            ShapeData data = null;
            if (dbData != null)
            {
                data = Create(dbData);
            }
            return data;
        }

        public override ZalvaNex.Shape GetById(string id)
        {
            ZalvaNex.Shape row = null;
            if (gameDB != null)
            {
                gameDB.ShapeTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<ShapeData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.ShapeTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.ShapeTable.GetRows()) : null;
        }

        protected override void AddExtraData(ShapeData data)
        {
        }
    }
}
