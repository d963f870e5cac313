/*
 * Component pairing a tile entity with an integer damage amount.
 */
using UnityEngine;
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class TileDamageComponent : IComponent {
        public GameEntity tile;
        public int damage;
    }
}
