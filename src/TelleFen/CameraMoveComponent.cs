/*
 * Unique move request: target position, speed, offset and teleport flag, all handed to MoveCamera.
 */
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [Game, Unique]
    public sealed class CameraMoveComponent : Entitas.IComponent
    {
        public Vector3 position;
        public float speed;
        public float offset;
        public bool teleport;
    }
}
