/*
 * Shape data with an id and a list of 2D offsets. Clone copies the offsets into a new list as
 * Vector2 values, so the copies never share elements. getItemIds returns the result of
 * EditorHelper.getShapeIds.
 */
using System;
using System.Collections.Generic;
using TelleFen.Editor;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;

namespace TelleFen {
    [Serializable]
    public class ShapeData : ICloneable, IEnumeration {
        public string id;
        public List<Vector2> offsets;

        public ShapeData() {
            this.id = string.Empty;
            this.offsets = new List<Vector2>();
        }

        public object Clone() {
            var data = new ShapeData();
            // Requires a non-null id, because Clone is called on it directly; the constructor sets
            // string.Empty.
            data.id = (string)this.id.Clone();
            // The new instance already holds an empty list from the constructor, so a null or
            // empty source simply leaves it empty.
            if (this.offsets != null && this.offsets.Count > 0) {
                data.offsets.AddRange(this.offsets);
            }
            return data;
        }

        public virtual string[] getItemIds() {
            return EditorHelper.getShapeIds();
        }
    }
}
