/*
 * Game-context component holding one trigger name string on an entity.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class ListenTriggerWinConditionComponent : IComponent
    {
        public string triggerName;
    }
}
