/*
 * Meta game component holding a single string id.
 */
using Entitas;

namespace Priravex.BSM
{
    [MetaGame]
    public sealed class PlaceInitializationComponent : IComponent {
        public string id;
    }
}
