/*
 * Bundles cell data, its config, a board position and a board entity.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
    [Game]
    public sealed class CellCreateComponent : IComponent
    {
        public CellData cellData;
        public CellConfigData cellConfigData;
        public Vector2 boardPosition;
        public GameEntity boardEntity;
    }
}
