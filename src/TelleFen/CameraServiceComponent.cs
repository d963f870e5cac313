/*
 * Unique slot for the camera service; RegisterCameraServiceSystem fills it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Unique]
    public sealed class CameraServiceComponent : IComponent
    {
        public ICameraService instance;
    }
}
