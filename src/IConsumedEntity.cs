/*
 * Declares a settable consumed flag that entity types can share.
 */
using Entitas;

public interface IConsumedEntity
{
    bool isConsumed { get; set; }
}
