/*
 * Game-context component that pairs a string id with a WinConditionType value.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class WinConditionComponent : IComponent
    {
        public string id;
        public WinConditionType type;
    }
}
