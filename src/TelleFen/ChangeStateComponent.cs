/*
 * Entitas flag component whose generated entity flag takes the "can" prefix instead of "is".
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {

    [Game, FlagPrefix("can")]
    public sealed class ChangeStateComponent : IComponent { }
}
