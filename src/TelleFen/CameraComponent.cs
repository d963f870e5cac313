/*
 * Unique slot holding the camera controller; GameCamera adds itself here.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [Game, Unique]
    public sealed class CameraComponent : IComponent
    {
        public ICameraController instance;
    }
}
