/*
 * Serializable data resource holding an aim type, which defaults to AimType.Default. Clone copies
 * id, resourcePath and type into a new instance, and getItemIds returns the id list from
 * EditorHelper.getAimIds.
 */
using UnityEngine;
using TelleFen.Editor;
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;

namespace TelleFen
{
    [Serializable]
    public class AimData : DBDataResource, ICloneable, IEnumeration
    {
        public AimType type;
        
        public AimData()
        {
            this.type = AimType.Default;
        }

        public object Clone()
        {
            return new AimData()
            {
                id = this.id,
                resourcePath = this.resourcePath,
                type = this.type,
            };
        }

        public string[] getItemIds()
        {
            return EditorHelper.getAimIds();
        }
    }
}
