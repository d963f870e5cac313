/*
 * Data-less flag component registered in the meta game context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [MetaGame]
    public sealed class MissionCheckerComponent : IComponent { }
}
