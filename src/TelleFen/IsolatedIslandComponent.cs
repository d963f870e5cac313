/*
 * Holds the cells of one island together with the source tile id and position;
 * ConsumeIsolatedIslandSystem reads all three fields.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen {
    [Game]
    public sealed class IsolatedIslandComponent : IComponent {
        public List<GameEntity> cells;
        public string sourceTileId;
        public Vector3 sourcePosition;
    }

}
