/*
 * Marker component with no fields, registered in the meta game context.
 */
using Entitas;

namespace Priravex.BSM
{
    using TelleFen;
    using UnityEngine;

    [MetaGame]
    public sealed class ChangePlaceComponent : IComponent { }
}
