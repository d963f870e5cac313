using Entitas;

namespace Priravex.BSM
{
    /// <summary>
    /// Request to remove an item entity from the place.
    /// </summary>
    [MetaGame]
    public sealed class PlaceRemoveItemComponent : IComponent {
        public MetaGameEntity item;
    }
}
