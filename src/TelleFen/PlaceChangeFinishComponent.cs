/*
 * Data-less meta game flag whose addition triggers ChangePlaceFinishedPhaseLogicSystem.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [MetaGame]
    public sealed class PlaceChangeFinishComponent : IComponent { }
}
