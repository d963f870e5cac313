/*
 * Game-context component that pairs a string id with a LoseConditionType value.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class LoseConditionComponent : IComponent
    {
        public string id;
        public LoseConditionType type;
    }
}
