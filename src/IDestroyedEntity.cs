/*
 * Declares a settable destroyed flag that entity types can share.
 */
using Entitas;

public interface IDestroyedEntity
{
    bool isDestroyed { get; set; }
}
