/*
 * Declares a settable activated flag that entity types can share.
 */
using Entitas;

public interface IActivatedEntity
{
    bool isActivated { get; set; }
}
