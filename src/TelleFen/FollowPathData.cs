/*
 * Path data: a list of Vector3 points and a target cell entity. Clone copies the points into a new
 * list but shares the same GameEntity reference.
 */
using System;
using System.Collections.Generic;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;

namespace TelleFen {

    [Serializable]
    public class FollowPathData : ICloneable {
        public List<Vector3> path;
        public GameEntity targetCell;

        public FollowPathData() {
            this.path = null;
            this.targetCell = null;
        }

        public object Clone() {
            // An empty path clones to null, not to an empty list, so readers of a clone must
            // handle null.
            return new FollowPathData {
                path = this.path != null && this.path.Count > 0 ? new List<Vector3>(this.path) : null,
                targetCell = this.targetCell,
            };
        }
    }
}
