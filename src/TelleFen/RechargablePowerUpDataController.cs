/*
 * Builds rechargable power-up records by joining two game-database rows that share a key. The
 * plain power-up row supplies the common fields through PowerUpDataController.Fill. The
 * rechargable row adds capacity, charge amount, and the colour and tile-type rules. GetById,
 * GetValues and GetIds read the rechargable table and return null when gameDB is absent.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class RechargablePowerUpDataController : DataController<RechargablePowerUpData, ZalvaNex.PowerUpRechargable>
    {
        public override RechargablePowerUpData Convert(ZalvaNex.PowerUpRechargable dbData)
        {
            RechargablePowerUpData data = null;
            if (dbData != null)
            {
                data = new RechargablePowerUpData();
                ZalvaNex.PowerUp powerUp;
                // The rechargable row extends the power-up row with the same key.
                if (gameDB.PowerUpTable.TryGetByKey(dbData.Name, out powerUp))
                {
                    PowerUpDataController.Fill(data, powerUp);
                }
                // The id is set after Fill, so the rechargable row's key holds even when no
                // matching power-up row was found; in that case only the fields below are filled.
                data.id = dbData.Name;
                data.capacity = dbData.capacityVal;
                data.chargeAmount = dbData.chargeAmountVal;
                data.colorRule = dbData.ColorRuleVal;
                data.tileTypeRule = dbData.tileTypeRuleVal;
            }
            return data;
        }

        public override ZalvaNex.PowerUpRechargable GetById(string id)
        {
            ZalvaNex.PowerUpRechargable row = null;
            if (gameDB != null)
            {
                gameDB.PowerUpRechargableTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<RechargablePowerUpData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.PowerUpRechargableTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.PowerUpRechargableTable.GetRows()) : null;
        }

        protected override void AddExtraData(RechargablePowerUpData data)
        {
        }
    }
}
