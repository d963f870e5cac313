/*
 * Exposes a settable Entitas Entity through a property named IEntity.
 */
using Entitas;

namespace TelleFen
{
    public interface IControllerTemplate
    {
        Entity IEntity { get; set; }
    }
}
