/*
 * Declares a settable finished flag that entity types can share.
 */
using Entitas;

public interface IFinishedEntity
{
    bool isFinished { get; set; }
}
