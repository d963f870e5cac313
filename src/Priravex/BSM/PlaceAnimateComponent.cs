/*
 * Meta game component that holds a single animator trigger name.
 */
using Entitas;

namespace Priravex.BSM
{
    [MetaGame]
    public sealed class PlaceAnimateComponent: IComponent { public string trigger; }
}
