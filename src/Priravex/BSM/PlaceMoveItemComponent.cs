using Entitas;

namespace Priravex.BSM
{
    /// <summary>
    /// Request to move an item entity to a new position.
    /// </summary>
    [MetaGame]
    public sealed class PlaceMoveItemComponent : IComponent {
        public UnityEngine.Vector3 position;
        public MetaGameEntity item;
    }
}
