/*
 * Teleport flag passed through AdjustCamera to the resulting camera move.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class CameraAdjustComponent : IComponent
    {
        public bool teleport;
    }
}
