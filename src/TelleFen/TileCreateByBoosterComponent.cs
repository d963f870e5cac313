/*
 * Component requesting a tile by id at a cell entity, together with a layer config id and a board
 * id.
 */
using UnityEngine;
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class TileCreateByBoosterComponent : IComponent {
        public string tileId;
        public GameEntity cellEntity;
        public string layerConfigId;
        public string boardId;
    }
}
