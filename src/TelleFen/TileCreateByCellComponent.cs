/*
 * Component requesting a tile by id at a cell entity, with layer config and board ids. It also
 * holds a colour list that is null unless it is set.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class TileCreateByCellComponent : IComponent {
        public string tileId;
        public GameEntity cellEntity;
        public string layerConfigId;
        public string boardId;
        public List<TileColor> multicolorData;
    }
}
