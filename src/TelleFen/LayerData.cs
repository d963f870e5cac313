/*
 * Serializable layer, layer-effect and cell records that the data controllers fill from DB rows.
 * LayerData.Clone copies a layer and gives the copy its own effect config, so changing the clone's
 * effect ids leaves the source untouched.
 */
using System;
using System.Collections.Generic;
using Priravex.Common.Data;

namespace TelleFen
{
    [Serializable]
    public class LayerData : DBDataResource, ICloneable
    {
        public LayerType type;
        public int health;
        public LayerEffectConfigData effectConfig;

        public object Clone()
        {
            // MemberwiseClone would share the effect config reference, so it is replaced with a
            // clone of its own; a null config stays null.
            LayerData data = (LayerData)MemberwiseClone();
            data.effectConfig = effectConfig != null ? (LayerEffectConfigData)effectConfig.Clone() : null;
            return data;
        }
    }

    [Serializable]
    public class LayerEffectConfigData : DBData, ICloneable
    {
        public string attachEffectId;
        public string collectEffectId;
        public string damageEffectId;
        public string destroyEffectId;
        public string detachEffectId;
        public string lateralCollisionId;
        public string matchedEffectId;
        public string showEffectId;

        public object Clone()
        {
            // A shallow copy is enough here because every field this class declares is a string.
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// The layers a cell configuration puts on a cell, bottom first.
    /// </summary>
    [Serializable]
    public class CellLayerConfigData : DBData
    {
        public List<string> layersIds = new List<string>();
    }

    [Serializable]
    public class CellData : DBDataResource
    {
        public bool isEmpty;
        public CellLayerConfigData layerConfig;
    }
}
