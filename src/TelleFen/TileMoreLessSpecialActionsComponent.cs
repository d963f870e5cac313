/*
 * Field-less Entitas component, generated as a flag on the entity.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    public sealed class TileMoreLessSpecialActionsComponent : IComponent { }
}
