/*
 * Game-context component storing a single 3D position for its entity.
 */
using Entitas;
using UnityEngine;

namespace TelleFen 
{
    [Game]
    public sealed class ShootComponent : IComponent
    {
        public Vector3 position;
    }
}
