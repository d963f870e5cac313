/*
 * Field-less Entitas component, so it is generated as a flag on the entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {

    [Game]
    public sealed class TileChangeDirectionComponent : IComponent { }
}
