/*
 * Direction entry made of an id, a 2D vector and an angle. Clone copies the Vector2 struct and the
 * float by value and turns a null id into an empty string. getItemIds returns the result of
 * EditorHelper.getDirections.
 */
using System;
using TelleFen.Editor;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;

namespace TelleFen {
    [Serializable]
    public class DirectionData : ICloneable, IEnumeration {
        public string id;
        /// <summary>
        /// Vector2 is a struct, so assignment in Clone copies it and the two instances never share
        /// it.
        /// </summary>
        public Vector2 direction;
        public float directionAngle;

        public DirectionData() {
            this.id = string.Empty;
            this.direction = Vector2.zero;
            this.directionAngle = 0f;
        }

        public object Clone() {
            return new DirectionData {
                id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : string.Empty,
                direction = this.direction,
                directionAngle = this.directionAngle,
            };
        }

        public virtual string[] getItemIds() {
            return EditorHelper.getDirections();
        }
    }
}
