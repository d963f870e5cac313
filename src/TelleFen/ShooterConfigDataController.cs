/*
 * Turns ShooterConfig rows from the ShooterConfigTable of gameDB into ShooterConfig data objects
 * and lists the table's rows and ids. Each lookup returns null when gameDB is null, so callers
 * must handle null before reading a row or a list.
 */
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// Shooter config rows are keyed by shooter id.
    /// </summary>
    public class ShooterConfigDataController : DataController<ShooterConfig, ZalvaNex.ShooterConfig>
    {
        /// <summary>
        /// A null row gives a null config rather than an empty one, so callers can tell a missing
        /// row from default values.
        /// </summary>
        public override ShooterConfig Convert(ZalvaNex.ShooterConfig dbData)
        {
            ShooterConfig data = null;
            if (dbData != null)
            {
                data = new ShooterConfig();
                data.aimId = dbData.aimIdKeyVal;
                data.minBalls = dbData.minBallsVal;
                data.maxBalls = dbData.maxBallsVal;
                data.minAimAngle = dbData.minAimAngleVal;
            }
            return data;
        }

        public override ZalvaNex.ShooterConfig GetById(string id)
        {
            ZalvaNex.ShooterConfig row = null;
            if (gameDB != null)
            {
                gameDB.ShooterConfigTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<ShooterConfig> GetValues()
        {
            // All rows of the table go through the base GetValues helper, so the whole table is
            // converted on each call.
            return gameDB != null ? GetValues(gameDB.ShooterConfigTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.ShooterConfigTable.GetRows()) : null;
        }

        protected override void AddExtraData(ShooterConfig data)
        {
        }
    }
}
