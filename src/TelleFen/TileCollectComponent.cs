/*
 * Collection component naming the tile, the collector entity and a perfect-collect flag.
 * EventTarget.Any generates global listeners.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    [Event(EventTarget.Any)]
    public sealed class TileCollectComponent : IComponent {
        public GameEntity tileEntity;
        public GameEntity collectorEntity;
        public bool perfectCollect;
    }
}
