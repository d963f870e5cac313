/*
 * Carries the tile id and position that an isolated-island search starts from.
 */
using Entitas;
using UnityEngine;

namespace TelleFen {
    [Game]
    public sealed class FindIsolatedIslandComponent : IComponent {
        public string sourceTileId;
        public Vector3 sourcePosition;
    }

}
