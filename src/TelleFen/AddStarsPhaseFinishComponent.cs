/*
 * Data-less meta game flag whose addition triggers AddStarsFinishedPhaseLogicSystem.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [MetaGame]
    public sealed class AddStarsPhaseFinishComponent : IComponent { }
}
