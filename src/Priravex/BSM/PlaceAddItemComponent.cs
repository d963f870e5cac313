/*
 * Meta game component pairing an item entity with a Vector3 position.
 */
using Entitas;

namespace Priravex.BSM
{
    [MetaGame]
    public sealed class PlaceAddItemComponent : IComponent {
        public UnityEngine.Vector3 position;
        public MetaGameEntity item;
    }
}
