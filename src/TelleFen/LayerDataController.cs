/*
 * Maps rows of the DB's Layer table to LayerData. Convert copies the row's scalar columns and
 * builds an effect config only when the row links one. GetById, GetValues and GetIds all read the
 * LayerTable, and each returns null when no gameDB is set; the GetValues(rows) and GetDBIds
 * helpers turn the rows into records or ids.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class LayerDataController : DataController<LayerData, ZalvaNex.Layer>
    {
        public override LayerData Convert(ZalvaNex.Layer dbData)
        {
            LayerData data = null;
            // A null row gives null, not an empty record.
            if (dbData != null)
            {
                data = new LayerData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                data.type = dbData.typeVal;
                data.health = dbData.healthVal;
                ZalvaNex.LayerEffectConfig effectConfig = dbData.effectConfigVal;
                // With no linked config the layer keeps a null effectConfig, which LayerData.Clone
                // carries over as null.
                if (effectConfig != null)
                {
                    data.effectConfig = new LayerEffectConfigData
                    {
                        id = effectConfig.Name,
                        attachEffectId = effectConfig.attachEffectIdKeyVal,
                        collectEffectId = effectConfig.collectEffectIdKeyVal,
                        damageEffectId = effectConfig.damageEffectIdKeyVal,
                        destroyEffectId = effectConfig.destroyEffectIdKeyVal,
                        detachEffectId = effectConfig.detachEffectIdKeyVal,
                        lateralCollisionId = effectConfig.lateralCollisionIdKeyVal,
                        matchedEffectId = effectConfig.matchedEffectIdKeyVal,
                        showEffectId = effectConfig.showEffectIdKeyVal,
                    };
                }
            }
            return data;
        }

        public override ZalvaNex.Layer GetById(string id)
        {
            ZalvaNex.Layer row = null;
            if (gameDB != null)
            {
                // TryGetByKey leaves row null for an unknown key, so a missing id returns null
                // instead of throwing.
                gameDB.LayerTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<LayerData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.LayerTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.LayerTable.GetRows()) : null;
        }

        /// <summary>
        /// Layers need nothing beyond the columns Convert copies.
        /// </summary>
        protected override void AddExtraData(LayerData data)
        {
        }
    }
}
