/*
 * Game-context component holding one target entity reference.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    public sealed class TargetCellComponent : IComponent
    {
        public GameEntity value;
    }
}
